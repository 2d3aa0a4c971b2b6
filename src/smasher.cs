/*
 * Drives the play scene's labels, input and game-over flow. Start locks landscape, keeps the
 * screen awake, scales the background and resets the counters and panels. Hit adds damage to hp,
 * and once hp reaches 100 it starts EndGame. EndGame waits two seconds, freezes time and shows the
 * game-over panel. Each Update refreshes the damage and rescue labels, reads the pause button's
 * hitPause and routes touches. In play, a tapped ant loses its collider; while paused or after
 * game over, the share, try-again and exit buttons act.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class smasher : MonoBehaviour {
	/// <summary>
	/// Start sets this by finding an object named "PauseButton", and Update reads its pause
	/// component every frame.
	/// </summary>
	private Transform pauseMgr;
	public int pauseStatus;
	public int gameOver;
	public float aspectValue;
	public GameObject platform;

public virtual void Awake(){
		aspectValue = (float)Screen.width / Screen.height;
		soundStatus = PlayerPrefs.GetInt("sound");
	}

public virtual void Start(){
		// These are global Screen settings, so they stay in force after this scene.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		//BACKGROUND
		if(aspectValue >= 1.8550725f){
			Vector3 scale = platform.transform.localScale;
			scale.x = 28.44944f;
			platform.transform.localScale = scale;
		}else if(aspectValue >= 1.58f && aspectValue < 1.62f){
			Vector3 scale = platform.transform.localScale;
			scale.x = 24.56774f;
			platform.transform.localScale = scale;
		}else if(aspectValue >= 1.7f && aspectValue < 1.8f){
			if(Screen.width==1024 && Screen.height==600){
				Vector3 scale = platform.transform.localScale;
				scale.x = 26.3489f;
				platform.transform.localScale = scale;
			}else{
				Vector3 scale = platform.transform.localScale;
				scale.x = 27.02451f;
				platform.transform.localScale = scale;
			}
		}else if(aspectValue >= 1.2f && aspectValue < 1.28f){
			Vector3 scale = platform.transform.localScale;
			scale.x = 19.29135f;
			platform.transform.localScale = scale;		
		}else if(aspectValue >= 1.63f && aspectValue < 1.7f){
			Vector3 scale = platform.transform.localScale;
			scale.x = 25.57697f;
			platform.transform.localScale = scale;
		}else if(aspectValue >= 1.28f && aspectValue < 1.4f){
			Vector3 scale = platform.transform.localScale;
			scale.x = 20.46158f;
			platform.transform.localScale = scale;
		}else if(aspectValue >= 1.48f && aspectValue < 1.58f){
			Vector3 scale = platform.transform.localScale;
			scale.x = 23.05529f;
			platform.transform.localScale = scale;
		}else{
			Vector3 scale = platform.transform.localScale;
			scale.x = 25.57697f;
			platform.transform.localScale = scale;
		}
		
		// One-shot flags: the explosion and its sound fire once when hp reaches 100.
		explodeSound = 1;
		explode = 1;
		totalsavedPerGame = 0;
		
		pauseMgr = GameObject.Find("PauseButton").transform;
		pauseStatus = 0;
		this.gameOver = 0;
		// hp counts damage up from 0 while the label starts at "100"; the first Update replaces it
		// with "0%".
		hp = 0;
		HpTextMesh.GetComponent<TextMesh>().text = "100";
		gameOverMsg.SetActive(false);
		SavedTextMesh.GetComponent<TextMesh>().text = "0";
		tryAgain.SetActive(false);
		quit.SetActive(false);		
	}
	
	public float hp;
	public GameObject HpTextMesh;
	public GameObject SavedTextMesh;
	public GameObject gameOverMsg;
	public GameObject tryAgain;
	public GameObject quit;
	public int totalsavedPerGame;
	public AudioClip audioKill;
	public AudioClip audioPause;
	public AudioClip audioExplosdion;
	public int soundStatus;
	public int explode;
	public int explodeSound;
	public Transform explosion;
	
public virtual void Update(){
		// Up to 100 the label shows damage, e.g. 42.7 floors to "42%". From 100 on the explosion
		// plays, and above 100 the label stops updating.
		if(hp<101){
			HpTextMesh.GetComponent<TextMesh>().text = Mathf.Floor(hp) + "%";
		}
		if(hp>=100){
			if(explode==1){
				// explodeSound is cleared only when the sound actually plays, and the whole block
				// is already limited by explode.
				if(soundStatus != 0 && explodeSound == 1){
					audio.clip = audioExplosdion;
					audio.Play();
					explodeSound = 0;
				}
				
				Instantiate(explosion,transform.position,transform.rotation);
				
				explode = 0;
			}
		}
		
		// The count is read from PlayerPrefs every frame. For example, 0 shows "0" and 5 shows "5
		// rescued".
		totalsavedPerGame = PlayerPrefs.GetInt("CURRENTcitizenSaved");
		
		if(totalsavedPerGame<=0){
			SavedTextMesh.GetComponent<TextMesh>().text = Mathf.Floor(totalsavedPerGame).ToString();
		}else{
			SavedTextMesh.GetComponent<TextMesh>().text = Mathf.Floor(totalsavedPerGame) + " rescued";
		}
		
		// A hitPause value of 1 counts as paused for the input branch below.
		pauseStatus = pauseMgr.GetComponent<pause>().hitPause;
		
		// Either pause or game over switches touches to the menu buttons in the else branch. Ants
		// can be tapped only while both are off.
		if(pauseStatus != 1 && this.gameOver != 1){
			for(int i=0;i<Input.touchCount;i++){
				if(Input.GetTouch(i).phase == TouchPhase.Began){
					Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
					RaycastHit hit = new RaycastHit();
					
					if(Physics.Raycast(ray,out hit, 100)){
						if(hit.collider.gameObject.tag=="ant"){
							// Only the collider is turned off here, so later rays pass through
							// this ant; the object itself stays in the scene.
							hit.collider.gameObject.collider.enabled = false;
						if(soundStatus != 0){
							audio.clip = audioKill;
							audio.Play();
						}
						}
					}
				}
			}
		}else{
			for(int i=0;i<Input.touchCount;i++){
				if(Input.GetTouch(i).phase == TouchPhase.Began){
					Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
					RaycastHit hit = new RaycastHit();
					
					if(Physics.Raycast(ray,out hit, 100)){
						if(hit.collider.gameObject.tag=="fbShare"){
			                FacebookSNS.Instance().PostStoryWithFeedDialog(null, "I have just rescued " + totalsavedPerGame + " citizens. Come play this EXCITING and AWESOME game!", "This game is really fun and addictive.", "Any challengers? Try to beat my high score! ", "https://play.google.com/store/apps/details?id=com.brarevo.games.bugsmasher", "https://lh6.ggpht.com/HO7lsfMGC8oaeoNw1mHYvrcLx1AUCZ8V1AYnS5Hk7f3idyIsTD_9tBy4U5MrWp39zQ=w300", null);
			                
			                if(soundStatus != 0){
			                	audio.clip = audioFB;
			                	audio.Play();
			                }
						}						
						
						if(hit.collider.gameObject.tag=="tryAgain"){
							// newGame is set to 0 before the play scene reloads.
							PlayerPrefs.SetInt("newGame",0);
							if(soundStatus != 0){
								audio.clip = audioPause;
								audio.Play();
							}
							
							Application.LoadLevel("playScene");
							// timeScale must go back to 1 because EndGame set it to 0, and loading
							// a scene does not reset it.
							Time.timeScale = 1;
						}
						
						if(hit.collider.gameObject.tag=="exitGame"){
                            // The interstitial is requested through the AdmobAd singleton before
                            // the menu loads.
                            AdmobAd.Instance().ShowInterstitialAd();
							
							if(soundStatus != 0){
								audio.clip = audioPause;
								audio.Play();
							}
							
							Application.LoadLevel("mainmenu");
							Time.timeScale = 1;
						}
					}
				}
			}
		}//if not pause
    }//update
	
	public virtual void Hit (float _damage){
		// Damage has no upper limit. For example, hp 95 plus a hit of 10 gives 105; the label then
		// stops updating until EndGame writes "100%".
		hp = hp + _damage;
		
		if(hp>=100){
			StartCoroutine(EndGame(2));
		}
	}
	
	public virtual IEnumerator EndGame(float _time){
		// WaitForSeconds counts scaled time, so this delay runs during normal play, before
		// timeScale is set to 0 below.
		yield return new WaitForSeconds(_time);
		
		// Zero timeScale stops time-based motion, but Update still runs, so the game-over buttons
		// keep responding.
		Time.timeScale = 0;
		HpTextMesh.GetComponent<TextMesh>().text = "100%";
		
		// Setting gameOver to 1 moves Update's touch handling to the game-over buttons.
		gameOver = 1;
		
		gameOverMsg.SetActive(true);
		tryAgain.SetActive(true);
		quit.SetActive(true);
	}
	
public AudioClip audioFB;
}
