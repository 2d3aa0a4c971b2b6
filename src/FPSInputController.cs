/*
 * Each frame turns the two input axes into a direction, rotates it by this object's rotation and
 * passes it, with the jump button state, to the CharacterMotor fetched once in Awake.
 */
using UnityEngine;
[System.Serializable]
[AddComponentMenu("Character/FPS Input Controller")]
[RequireComponent(typeof(CharacterMotor))]
public class FPSInputController : MonoBehaviour
{
  
	private CharacterMotor motor;
	public virtual void Awake()
	{
		motor = GetComponent<CharacterMotor>();
	}
	

	public virtual void Update()
	{
		
		Vector3 directionVector = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
		if (directionVector != Vector3.zero)
		{
		
			float directionLength = directionVector.magnitude;
			directionVector = directionVector / directionLength;
			
			 
			// Caps the length at 1, then squares it: a 0.5 tilt gives 0.25, and a full diagonal of
			// length 1.41 gives 1.
			directionLength = Mathf.Min(1, directionLength);
			directionLength = directionLength * directionLength;
			directionVector = directionVector * directionLength;
		}


		motor.inputMoveDirection = transform.rotation * directionVector;
		motor.inputJump = Input.GetButton("Jump");
	}
}
