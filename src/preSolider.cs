/*
 * Runs the object forward one unit per second, looping soldierRun, until a "base"-tagged collider
 * destroys it.
 */
using UnityEngine;

public class preSolider : MonoBehaviour {

	public void Start () {
	
	}
	
	public void Update () {
		transform.Translate(Vector3.forward * Time.deltaTime*1);
		animation["soldierRun"].speed=1;
		animation.Play("soldierRun");
	}
	
	public void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag=="base")
			Destroy(gameObject);
	}
}
