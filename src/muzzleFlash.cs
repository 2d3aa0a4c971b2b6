/*
 * Keeps a muzzle flash facing the main camera, rolled by a random step, and destroys it after a
 * random lifetime between minLife and maxLife seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class muzzleFlash : MonoBehaviour
{
	public float minLife;

	public float maxLife;

	private float destroyTime;

	private float angle;

	public muzzleFlash()
	{
		minLife = 0.01f;
		maxLife = 0.02f;
	}

	public virtual void Start()
	{
		destroyTime = Time.time + UnityEngine.Random.Range(minLife, maxLife);
		// The integer Range excludes 3, so the roll is 0, 90 or 180 degrees.
		angle = 90f * Mathf.Round(UnityEngine.Random.Range(0, 3));
	}

	public virtual void Update()
	{
		if (Time.time > destroyTime)
		{
			Destroy(gameObject);
		}
		transform.LookAt(Camera.main.transform.position);
		Vector3 euler = transform.localEulerAngles;
		transform.localEulerAngles = new Vector3(euler.x, euler.y, euler.z + angle);
	}
}
