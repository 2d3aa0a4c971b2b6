/*
 * Steers one ant along a two-leg path. It walks along its spawn facing until a "location7" trigger
 * aims it at LocationFive, then a "location5" trigger aims it at the base. A "base" trigger halts
 * it and starts timed hits on the smasher object. Once its collider is disabled elsewhere, it
 * plays the death animation, leaves a death effect and is destroyed one second later.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class FireAntRouteFive : MonoBehaviour
{		
	private Transform speedObject;
	public Transform spiderDeath;
	public float moveAntSpeed;	
	public int attackBase;
	public float animationAntSpeed;

	private Transform objBase;
	
	Transform location1;
	Transform location2;
	Transform location3;
	Transform location4;
	Transform location5;
	Transform location6;
	Transform location7;
	Transform location8;
	
	public int moveToLocation5;
	public int moveToBase;
	
	//attack
	private Transform smasherObject;
	public  float attackSpeed;
	public  float damage ;
	float tmpAttackSpeed ;
	
	public AudioClip audioAttack;
	public int soundStatus;
	public void Awake()
	{
		// GetInt yields 0 when "sound" was never saved, so the attack sound plays only after a
		// nonzero value is stored.
		soundStatus = PlayerPrefs.GetInt("sound");
	}
	public void Start () {
		
		smasherObject= GameObject.Find("smasher").transform;
		attackSpeed = 0.3f;
		damage = 0.5f;
		
		speedObject = GameObject.Find("speedMgr").transform;
		animationAntSpeed = 2;
		 
		objBase = GameObject.Find("desertfortress_stables").transform;
		
		// Every one of these names must resolve, since a null result from Find makes .transform
		// throw before Update ever runs.
		location1 = GameObject.Find("LocationOne").transform;
		location2 = GameObject.Find("LocationTwo").transform;
		location3 = GameObject.Find("LocationThree").transform;
		location4 = GameObject.Find("LocationFour").transform;
		location5 = GameObject.Find("LocationFive").transform;
		location6 = GameObject.Find("LocationSix").transform;
		location7 = GameObject.Find("LocationSeven").transform;
		location8 = GameObject.Find("LocationEight").transform;
	}
	
	public void Update () {
		moveAntSpeed = speedObject.GetComponent<speedMgr>().speedAnt;

		if(smasherObject.GetComponent<smasher>().gameOver == 1)
		{
			this.audio.clip = audioAttack;
			this.audio.Stop();
		}
		
		// No rotation is applied before the first waypoint trigger, so the initial heading comes
		// from the spawn orientation.
		if (moveToLocation5 == 1)
			transform.rotation = Quaternion.LookRotation(location5.position - transform.position);
		
		// Because this assignment comes second, it overrides the LocationFive heading once both
		// flags are 1.
		if (moveToBase == 1)
			transform.rotation = Quaternion.LookRotation(objBase.position - transform.position);
		
		// The collider test decides death first, so a disabled collider ends the attack loop even
		// after the base was reached.
		if ((attackBase != 1) && transform.collider.enabled)
		{
			transform.Translate(Vector3.forward * Time.deltaTime * moveAntSpeed);
			transform.Find("Fire Ant FBX").animation["fireant_walk"].speed = animationAntSpeed;
			transform.Find("Fire Ant FBX").animation.Play("fireant_walk");
		}
		else if (transform.collider.enabled == false )
		{
			this.audio.clip = audioAttack;
			this.audio.Stop();
			Instantiate(spiderDeath, transform.position, transform.rotation);
			transform.Translate(Vector3.left * Time.deltaTime * 0);
			transform.Find("Fire Ant FBX").animation["fireant_death"].speed = animationAntSpeed;
			transform.Find("Fire Ant FBX").animation.Play("fireant_death");
			StartCoroutine (Destroy(1));
			// Disabling the component ends its Update calls, which keeps the death effect and
			// coroutine from starting every frame.
			enabled = false;
		}
		else{
			transform.Translate(Vector3.left * Time.deltaTime * 0);
			transform.Find("Fire Ant FBX").animation["fireant_attack"].speed = animationAntSpeed;
			transform.Find("Fire Ant FBX").animation.Play("fireant_attack");
			
			// The timer resets to 0 only when it exceeds 0.3, so at 30 fps (0.033 per frame) it
			// crosses after 10 frames and hits on the 11th, about every 0.37 seconds.
			if (tmpAttackSpeed <= attackSpeed)
			{
				tmpAttackSpeed += 1 * Time.deltaTime;
			}
			else
			{
				tmpAttackSpeed = 0;
				smasherObject.GetComponent<smasher>().Hit(damage);
			}
		}
	}
	
	public void OnTriggerEnter(Collider other) {
		
		if (other.gameObject.tag == "base") 
		{
			attackBase = 1;
			
			if(soundStatus != 0)
			{
				this.audio.clip = audioAttack;
				this.audio.Play();
			}
		}
			
			
		if (other.gameObject.tag == "location7")
		{
			moveToLocation5 = 1;
		}
		
		// The flags only go from 0 to 1, so re-entering a waypoint trigger has no further effect.
		if (other.gameObject.tag == "location5")
		{
			moveToBase = 1;
		}
    }
	
	public IEnumerator Destroy(float _time ) 
	{
		yield return new WaitForSeconds (_time);
		Destroy (gameObject);
	}
}
