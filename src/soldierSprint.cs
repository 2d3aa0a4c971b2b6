/*
 * Moves this object forward along its own z at one unit per second, then destroys it when it
 * enters a trigger tagged "heliStop".
 */
using UnityEngine;

[System.Serializable]
public class soldierSprint : MonoBehaviour {
public virtual void Start(){}

public virtual void Update(){this.transform.Translate(Vector3.forward*Time.deltaTime*1);}

public virtual void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "heliStop"){
			Destroy(this.gameObject);
		}
	}
}
