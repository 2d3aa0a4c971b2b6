/*
 * Drives a helicopter that waits 30 seconds, flies along its local backward axis, hovers when it
 * enters a "heliStop" trigger to release soldiers and bank a score, then flies on and wraps to a
 * fixed start point once x reaches 17. Update branches on two flags: startFirst, set by
 * startGameHeli, gates all motion, and stopTemp chooses flying (0) or hovering (1). Coroutines end
 * each hover or wrap by clearing stopTemp after a delay. Run totals are written to PlayerPrefs as
 * they change.
 */
using UnityEngine;
using System.Collections;

public class helicopter : MonoBehaviour {
	public float moveSpeed;
	public float animationFlySpeed;
	/// <summary>
	/// 1 while hovering or waiting after a wrap, 0 while flying.
	/// </summary>
	public int stopTemp;
	public Transform spawnSoldierPointOne;
	public Transform spawnSoldierPointTwo;
	public GameObject soldierSprint;
	public GameObject soldierSprintOppo;
	private Transform smasherObj;
	public float spawnTime;
	public float tmpSpawnTime;
	public int waveOne;
	/// <summary>
	/// Set only by the heliStop trigger, so the pause after a wrap hovers without spawning
	/// anything.
	/// </summary>
	public int waveOneEnabled;
	public int totalSaved;
	public GameObject aboard;
	/// <summary>
	/// Latch so each hover adds its 10 points once; it is re-armed 2 seconds after the helicopter
	/// leaves.
	/// </summary>
	public int incrementSaved;
	public int totalSavedRecord;
	public int previousHighestSaved;
	public AudioClip audioFlying;
	public int soundStatus;
	public int startFirst;
	
	public void Awake(){
		soundStatus=PlayerPrefs.GetInt("sound");
	}
	
	public void Start () {
		smasherObj = GameObject.Find("smasher").transform;
		startFirst=0;
		stopTemp=0;
		moveSpeed=2;
		animationFlySpeed=1;
		spawnTime=0.5f;
		waveOne=0;
		waveOneEnabled=0;
		aboard.renderer.enabled=false;
		// Scores reset only when the menu's Play set "newGame" to 0, so reloading the scene some
		// other way carries on with the run's totals from the prefs.
		if(PlayerPrefs.GetInt("newGame")==0)
		{
			incrementSaved=1;
			totalSaved=0;
			previousHighestSaved=PlayerPrefs.GetInt("citizenSaved");
			totalSavedRecord=PlayerPrefs.GetInt("TOTALcitizenSaved");
			PlayerPrefs.SetInt("newGame",1);
			PlayerPrefs.SetInt("CURRENTcitizenSaved",0);
		}
		else
		{
			incrementSaved=1;
			totalSaved=PlayerPrefs.GetInt("CURRENTcitizenSaved");
			previousHighestSaved=PlayerPrefs.GetInt("citizenSaved");
			// Subtracting the carried run score keeps the later write of record plus totalSaved
			// from counting it twice: TOTAL 50 and CURRENT 20 give 30, and after one rescue 30
			// plus 30 writes 60.
			totalSavedRecord=PlayerPrefs.GetInt("TOTALcitizenSaved")-totalSaved;
		}
		StartCoroutine(startGameHeli(30));
	}
	
	public void Update () {
		if(smasherObj!=null)
		{
			if(smasherObj.GetComponent<smasher>().gameOver==1)
			{
				audio.clip=audioFlying;
				audio.Stop();
			}
		}
		
		if(stopTemp!=1 && startFirst==1)
		{
			transform.Translate(Vector3.forward * Time.deltaTime * -moveSpeed);
			animation["helicopterFlying"].speed=animationFlySpeed;
			animation.Play("helicopterFlying");
			// Passing x 17 ends the pass: the helicopter jumps back to its start point and sits
			// there, with no spawning, for 15 seconds.
			if(transform.position.x>=17)
			{
				stopTemp=1;
				transform.position=new Vector3(-15.99852f,0.3672581f,0.5879644f);
				StartCoroutine(nextRoundTimeHelicopter(15));
			}
		}
		else if(startFirst==1 && stopTemp==1)
		{
			transform.Translate(Vector3.forward * Time.deltaTime * 0);
			animation["heliStopFly"].speed=animationFlySpeed;
			animation.Play("heliStopFly");
			audio.clip=audioFlying;
			audio.Stop();
			// tmpSpawnTime grows at a quarter of game time, so with spawnTime 0.5 a tick fires
			// about every 2 seconds; five ticks release ten soldiers before the score branch runs.
			if(tmpSpawnTime>spawnTime)
			{
				tmpSpawnTime=0;
				if(waveOneEnabled==1)
				{
					// waveOne is reset only after a wrap, so each pass allows a single batch of
					// five ticks.
					if(waveOne<5)
					{
						Instantiate(soldierSprint,spawnSoldierPointOne.position,spawnSoldierPointOne.rotation);
						Instantiate(soldierSprint,spawnSoldierPointTwo.position,spawnSoldierPointTwo.rotation);
						waveOne++;
					}
					else 
					{
						aboard.renderer.enabled=true;
						if(incrementSaved==1)
						{
							totalSaved+=10;
							PlayerPrefs.SetInt("CURRENTcitizenSaved",totalSaved);
							PlayerPrefs.SetInt("TOTALcitizenSaved",totalSavedRecord+totalSaved);
							if(totalSaved>previousHighestSaved)
								PlayerPrefs.SetInt("citizenSaved",totalSaved);
							incrementSaved=0;
						}
					}
				}
			}else tmpSpawnTime+=0.25f*Time.deltaTime;
		}
	}
	
	public void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag=="heliStop")
		{
			stopTemp=1;
			waveOneEnabled=1;
			StartCoroutine(delayTimeHelicopter(15));
		}
	}
	
	public IEnumerator delayTimeHelicopter(float _time)
    {
       yield return new WaitForSeconds(_time);
       if(soundStatus!=0)
       {
       		audio.clip=audioFlying;
			audio.Play();
       }
       stopTemp=0;
       waveOneEnabled=0;
        StartCoroutine(delayTimeHelicopter2(2));
    }
    
    public IEnumerator delayTimeHelicopter2(float _time)
    {
       yield return new WaitForSeconds(_time);
       aboard.renderer.enabled=false;
       incrementSaved=1;
    }
    
    public IEnumerator nextRoundTimeHelicopter(float _time)
    {
    	audio.clip=audioFlying;
		audio.Stop();
       yield return new WaitForSeconds(_time);
       
       stopTemp=0;
       waveOne=0;
       waveOneEnabled=0;
       if(soundStatus!=0)
       {
       		audio.clip=audioFlying;
			audio.Play();
       }
    }
    
    public IEnumerator startGameHeli(float _time)
    {
    	yield return new WaitForSeconds(_time);
       startFirst=1;
       if(soundStatus!=0)
       {
       		audio.clip=audioFlying;
			audio.Play();
       }
    }
}
