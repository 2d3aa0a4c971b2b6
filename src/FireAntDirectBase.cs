/*
 * Drives one ant that turns toward the base object every frame and walks at a shared speed. A
 * "base"-tagged trigger switches it to attacking, where it periodically damages the smasher
 * object. Disabling its collider from outside sends it into a one-time death branch, which removes
 * the object one second later.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class FireAntDirectBase : MonoBehaviour
{	
	private Transform speedObject;
	public Transform spiderDeath;
	public float moveAntSpeed;	
	public int attackBase;
	public float animationAntSpeed;	
	private Transform objBase;
	
	//attack
	private Transform smasherObject;
	public  float attackSpeed;
	public  float damage ;
	float tmpAttackSpeed ;
	
	public AudioClip audioAttack;
	public int soundStatus;
	public void Awake()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so the attack sound stays off until
		// "sound" is stored as nonzero.
		soundStatus = PlayerPrefs.GetInt("sound");
	}
	public void Start () {
		
		smasherObject= GameObject.Find("smasher").transform;
		// These assignments overwrite any inspector values.
		attackSpeed = 0.3f;
		damage = 0.5f;
		
		speedObject = GameObject.Find("speedMgr").transform;
		animationAntSpeed = 2;
		
		objBase = GameObject.Find("desertfortress_stables").transform;
	}
	
	public void Update () {
		moveAntSpeed = speedObject.GetComponent<speedMgr>().speedAnt;

		if(smasherObject.GetComponent<smasher>().gameOver == 1)
		{
			this.audio.clip = audioAttack;
			this.audio.Stop();
		}
		
		transform.rotation = Quaternion.LookRotation(objBase.position - transform.position);
		
		// A disabled collider always reaches the death branch, even while attackBase is 1.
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
			// Turning the script off stops Update, so the death effect and the destroy coroutine
			// start only once.
			enabled = false;
		}
		else{
			transform.Translate(Vector3.left * Time.deltaTime * 0);
			transform.Find("Fire Ant FBX").animation["fireant_attack"].speed = animationAntSpeed;
			transform.Find("Fire Ant FBX").animation.Play("fireant_attack");
			
			// At 60 fps each frame adds about 0.0167, so the timer passes 0.3 after 19 frames and
			// the 20th frame deals 0.5 damage, about three hits a second.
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
    }
	
	public IEnumerator Destroy(float _time ) 
	{
		yield return new WaitForSeconds (_time);
		// Given a GameObject, this call resolves to Unity's Object.Destroy rather than this
		// coroutine.
		Destroy (gameObject);
	}
}
