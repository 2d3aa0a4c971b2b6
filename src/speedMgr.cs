/*
 * Each frame reads the stage number waveEnabled from the spawnPositionOne component on the object
 * named SpawnAnt1, found once in Start, and maps it to an ant speed that rises from 1.0 at stage 1
 * to 4.0 at stage 14.
 */
using UnityEngine;
[System.Serializable]
public class speedMgr : MonoBehaviour {
	
	public float speedAnt;
	public int stage;
	private Transform spawnerObject; 
	
	
	public virtual void Start () {
		spawnerObject = GameObject.Find("SpawnAnt1").transform;
		
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		stage = spawnerObject.GetComponent<spawnPositionOne>().waveEnabled; 
		
		
		
		// Stage 0 and stage 15 match no branch that sets a value, so speedAnt keeps whatever value
		// it already holds.
		if (stage == 1) {
			
			speedAnt = 1.0f;
		} else if (stage == 2) {
			
			speedAnt = 1.2f;
		} else if (stage == 3) {
			
			speedAnt = 1.5f;
		} else if (stage == 4) {
			
			speedAnt = 1.8f;
		} else if (stage == 5) {
			
			speedAnt = 2.0f;
		} else if (stage == 6) {
			
			speedAnt = 2.3f;
		} else if (stage == 7) {
			
			speedAnt = 2.5f;
		} else if (stage == 8) {
			
			speedAnt = 2.8f;
		} else if (stage == 9) {
			
			speedAnt = 3f;
		} else if (stage == 10) {
			
			speedAnt = 3.3f;
		} else if (stage == 11) {
			
			speedAnt = 3.5f;
		} else if (stage == 12) {
			
			speedAnt = 3.7f;
		} else if (stage == 13) {
			
			speedAnt = 3.8f;
		} else if (stage == 14) {
			
			speedAnt = 4f;
		} else if (stage == 15) {
			
			
		} 
	}
}
