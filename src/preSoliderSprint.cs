/*
 * Runs the object forward one unit per second, looping soldierSprint, and destroys it on entering
 * a "base"-tagged collider.
 */
using UnityEngine;

public class preSoliderSprint : MonoBehaviour {

	public void Start () {
	
	}
	
	public void Update () {
		transform.Translate(Vector3.forward * Time.deltaTime*1);
		animation["soldierSprint"].speed=1;
		animation.Play("soldierSprint");
	}
	
	public void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag=="base")
			Destroy(gameObject);
	}
}
