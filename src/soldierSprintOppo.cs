/*
 * Moves this object backward along its own z at one unit per second, and destroys it when it
 * enters a "heliStop" trigger.
 */
using UnityEngine;

[System.Serializable]
public class soldierSprintOppo : MonoBehaviour {
public virtual void Start(){}

public virtual void Update(){this.transform.Translate(Vector3.forward*Time.deltaTime*-1);}

public virtual void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "heliStop"){
			Destroy(this.gameObject);
		}
	}
}
