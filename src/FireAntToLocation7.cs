/*
 * Takes an ant to the desertfortress_stables object by way of LocationSeven. It walks along its
 * spawn facing until it enters an object tagged location5, then faces LocationSeven until it
 * enters one tagged location7, then faces the stables. After entering a base-tagged trigger it
 * stops and calls the smasher's Hit repeatedly. Once its collider is disabled, it spawns
 * spiderDeath and destroys itself after one second.
 */
using UnityEngine;
using System.Collections;
public class FireAntToLocation7 : MonoBehaviour
{
	Transform speedObject;
	public Transform spiderDeath;
	public float moveAntSpeed;
	public int attackBase;
	public float animationAntSpeed;
	Transform objBase;
	Transform location1;
	Transform location2;
	Transform location3;
	Transform location4;
	Transform location5;
	Transform location6;
	Transform location7;
	Transform location8;
	public int moveToLocation7;
	public int moveToBase;
	Transform smasherObject;
	public float attackSpeed;
	public float damage;
	float tmpAttackSpeed;
	public AudioClip audioAttack;
	public int soundStatus;
	void Awake()
	{
		this.soundStatus = PlayerPrefs.GetInt("sound");
	}
	void Start()
	{
		// This runs after Awake, and its fixed values override whatever the inspector held for the
		// attack interval, damage and animation speed.
		smasherObject = GameObject.Find("smasher").transform;
		this.attackSpeed = 0.3f;
		this.damage = 0.5f;
		speedObject= GameObject.Find("speedMgr").transform;
		this.animationAntSpeed=2f;
		this.objBase=GameObject.Find("desertfortress_stables").transform;
		this.location1=GameObject.Find("LocationOne").transform;
		this.location2=GameObject.Find("LocationTwo").transform;
		this.location3=GameObject.Find("LocationThree").transform;
		this.location4=GameObject.Find("LocationFour").transform;
		this.location5=GameObject.Find("LocationFive").transform;
		this.location6=GameObject.Find("LocationSix").transform;
		this.location7=GameObject.Find("LocationSeven").transform;
		this.location8=GameObject.Find("LocationEight").transform;
	}
	void Update ()
	{
		moveAntSpeed=speedObject.GetComponent<speedMgr>().speedAnt;
		
		// This is checked every frame, so while gameOver is 1 any attack sound that OnTriggerEnter
		// starts is stopped again on the next frame.
		if(smasherObject.GetComponent<smasher>().gameOver==1){
			audio.clip=audioAttack;
			audio.Stop();
		}
			if(moveToLocation7==1) {
		transform.rotation=Quaternion.LookRotation(location7.position - transform.position);
		}
				if(moveToBase==1) {
		// This later assignment overwrites the LocationSeven heading, so the base route takes over
		// once moveToBase is 1.
		transform.rotation=Quaternion.LookRotation(objBase.position - transform.position);
		}
		
		if(this.attackBase!=1 && transform.collider.enabled){
			transform.Translate(Vector3.forward * Time.deltaTime * this.moveAntSpeed );
			this.transform.Find("Fire Ant FBX").animation["fireant_walk"].speed = this.animationAntSpeed;
			this.transform.Find("Fire Ant FBX").animation.Play("fireant_walk");
		}else if(!transform.collider.enabled){
			audio.clip=audioAttack;
			audio.Stop();
			// The script turns itself off below, so this branch runs once: one death effect and
			// one destroy coroutine, which keeps running while the script is off.
			Instantiate(spiderDeath, this.transform.position, this.transform.rotation);
			transform.Translate(Vector3.left * Time.deltaTime * 0 );
			this.transform.Find("Fire Ant FBX").animation["fireant_death"].speed = this.animationAntSpeed;
			this.transform.Find("Fire Ant FBX").animation.Play("fireant_death");
			StartCoroutine(Destroy(1));
			enabled = false;
		}else{
			transform.Translate(Vector3.left * Time.deltaTime * 0 );
			this.transform.Find("Fire Ant FBX").animation["fireant_attack"].speed = this.animationAntSpeed;
			this.transform.Find("Fire Ant FBX").animation.Play("fireant_attack");
			// The counter holds seconds since the last hit. At 60 fps it passes 0.3 after about 19
			// frames, and the next frame calls Hit, giving roughly three calls with 0.5 each per
			// second.
			if(tmpAttackSpeed<=this.attackSpeed){
				tmpAttackSpeed+=1 * Time.deltaTime;
			}else{
				tmpAttackSpeed=0;
				smasherObject.GetComponent<smasher>().Hit(this.damage);
			}
		}
		
	}
			void OnTriggerEnter(Collider other) {
        if(other.gameObject.tag=="base"){
			attackBase=1;
			if(this.soundStatus!=0){
			audio.clip=audioAttack;
			audio.Play();	
			}
			
		}
if(other.gameObject.tag=="location5"){
moveToLocation7=1;
		}				if(other.gameObject.tag=="location7"){
moveToBase=1;
		}
    }
	
	IEnumerator Destroy(float _time){
		yield return new WaitForSeconds(_time);
		// The static Object.Destroy is chosen here because the argument is a GameObject, not a
		// float, so this call does not restart the coroutine.
		Destroy(this.gameObject);
	}

}
