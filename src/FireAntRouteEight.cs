/*
 * Moves one ant along a two-leg route. It keeps its spawn facing until a "location4" trigger
 * points it at LocationEight, then a "location8" trigger points it at the base. A "base" trigger
 * stops it and starts periodic damage on the smasher object. Disabling its collider from outside
 * plays the death animation, spawns the death effect and destroys the object one second later.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class FireAntRouteEight : MonoBehaviour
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
	
	public int moveToLocation8;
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
		// A missing "sound" key reads as 0, which leaves the attack sound off.
		soundStatus = PlayerPrefs.GetInt("sound");
	}
	public void Start () {
		
		smasherObject= GameObject.Find("smasher").transform;
		attackSpeed = 0.3f;
		damage = 0.5f;
		
		speedObject = GameObject.Find("speedMgr").transform;
		animationAntSpeed = 2;
		 
		objBase = GameObject.Find("desertfortress_stables").transform;
		
		// Each named object must exist in the scene, because Find returns null and reading
		// .transform on it throws in Start.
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
		
		// Until a flag is set the rotation is left alone, so the ant walks straight along its
		// spawn facing.
		if (moveToLocation8 == 1)
			transform.rotation = Quaternion.LookRotation(location8.position - transform.position);
		
		// This check runs after the waypoint check, so once both flags are 1 the base direction
		// wins over LocationEight.
		if (moveToBase == 1)
			transform.rotation = Quaternion.LookRotation(objBase.position - transform.position);
		
		// Whatever attackBase holds, a disabled collider always leads to the death branch.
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
			// With the script disabled, this branch never repeats, so only one death effect and
			// one destroy coroutine are created.
			enabled = false;
		}
		else{
			transform.Translate(Vector3.left * Time.deltaTime * 0);
			transform.Find("Fire Ant FBX").animation["fireant_attack"].speed = animationAntSpeed;
			transform.Find("Fire Ant FBX").animation.Play("fireant_attack");
			
			// At 60 fps the timer gains about 0.0167 per frame and passes 0.3 after 19 frames, so
			// the 20th frame calls Hit, roughly every third of a second.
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
			
			
		if (other.gameObject.tag == "location4")
		{
			moveToLocation8 = 1;
		}
		
		// The flags are only ever set to 1 and are never cleared, so passing a trigger again
		// changes nothing.
		if (other.gameObject.tag == "location8")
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
