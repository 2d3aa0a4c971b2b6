/*
 * Guides one ant over a two-stage path. The ant follows its spawn heading until a "location8"
 * trigger turns it toward LocationFour, then a "location4" trigger turns it toward the base.
 * Touching a "base" trigger stops the walk and begins repeated hits on the smasher object. When
 * another script disables its collider, the ant runs its death animation, spawns the death effect
 * and is destroyed one second later.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class FireAntRouteFour : MonoBehaviour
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
	
	public int moveToLocation4;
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
		// The attack sound stays off when no "sound" preference exists, since GetInt returns 0
		// then.
		soundStatus = PlayerPrefs.GetInt("sound");
	}
	public void Start () {
		
		smasherObject= GameObject.Find("smasher").transform;
		attackSpeed = 0.3f;
		damage = 0.5f;
		
		speedObject = GameObject.Find("speedMgr").transform;
		animationAntSpeed = 2;
		
		objBase = GameObject.Find("desertfortress_stables").transform;
		
		// Start fails with a null reference if any of these named objects is absent from the
		// scene.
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
		
		// While both flags are still 0 the heading is untouched and the ant moves along whatever
		// direction it spawned with.
		if (moveToLocation4 == 1)
			transform.rotation = Quaternion.LookRotation(location4.position - transform.position);
		
		// Running after the waypoint check, this makes the base heading take priority once both
		// flags are set.
		if (moveToBase == 1)
			transform.rotation = Quaternion.LookRotation(objBase.position - transform.position);
		
		// Death takes priority over attack here, because any frame with a disabled collider goes
		// to the second branch.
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
			// Once the component is disabled, Update no longer runs, so only one death effect is
			// instantiated and one destroy coroutine starts.
			enabled = false;
		}
		else{
			transform.Translate(Vector3.left * Time.deltaTime * 0);
			transform.Find("Fire Ant FBX").animation["fireant_attack"].speed = animationAntSpeed;
			transform.Find("Fire Ant FBX").animation.Play("fireant_attack");
			
			// The counter grows by frame time until it exceeds 0.3 seconds, then resets and calls
			// Hit. At 60 fps that is 19 frames of waiting plus one frame to hit.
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
			
			
		if (other.gameObject.tag == "location8")
		{
			moveToLocation4 = 1;
		}
		
		// Each flag is set to 1 and never reset, so later entries into the same trigger do nothing
		// new.
		if (other.gameObject.tag == "location4")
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
