using UnityEngine;

/// <summary>
/// Moves the character by inputMoveDirection, in world space, at speed units per second, and on
/// inputJump while on the ground lifts it at jumpSpeed under gravity, back down to the height it
/// started at.
/// </summary>
public class CharacterMotor : MonoBehaviour
{
	public Vector3 inputMoveDirection;
	public bool inputJump;
	public float speed = 6;
	public float jumpSpeed = 5;
	public float gravity = 10;
	public bool grounded;
	public float verticalSpeed;
	float groundHeight;

	void Start ()
	{
		groundHeight = transform.position.y;
		grounded = true;
	}

	void Update ()
	{
		Vector3 position = transform.position + inputMoveDirection * speed * Time.deltaTime;
		if(inputJump && grounded)
		{
			verticalSpeed = jumpSpeed;
			grounded = false;
		}
		if(!grounded)
		{
			verticalSpeed -= gravity * Time.deltaTime;
			position.y += verticalSpeed * Time.deltaTime;
			// Back on the ground once it falls to the height it started at.
			if(position.y <= groundHeight)
			{
				position.y = groundHeight;
				verticalSpeed = 0;
				grounded = true;
			}
		}
		transform.position = position;
	}
}
