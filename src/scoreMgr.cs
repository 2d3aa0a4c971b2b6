/*
 * Runs the score screen. Awake reads the saved best and total rescue counts and the sound flag
 * from PlayerPrefs. Start sends the best count through FacebookSNS, logs in, stretches the
 * background to the screen ratio and hides the loader. Update redraws both counts every frame and
 * turns touches on tagged objects into actions. The loading field links Start and Update: once the
 * back button sets it to 1, further touches are ignored while the main menu loads.
 */
using UnityEngine;

[System.Serializable]
public class scoreMgr : MonoBehaviour {
	public int loading;
	public GameObject loader;
	public int highest;
	public int totalCtz;
	public float aspectValue;
public GameObject platform;

public virtual void Awake(){
		// Width over height, e.g. 1280x720 gives 1.777. The float cast keeps the division from
		// truncating.
		aspectValue = (float)Screen.width / Screen.height;
		// Missing keys read as 0, so a fresh install shows 0 for both counts and starts with sound
		// off.
		highest = PlayerPrefs.GetInt("citizenSaved");
		totalCtz = PlayerPrefs.GetInt("TOTALcitizenSaved");
		// Nothing in this class changes soundStatus afterwards, so every click on this screen
		// follows the value read here.
		soundStatus = PlayerPrefs.GetInt("sound");
	}

public virtual void Start(){
		// PostScore is called before Login, in that order, each time the scene starts.
		FacebookSNS.Instance().PostScore(highest);
		FacebookSNS.Instance().Login();
		
		//BACKGROUND
		if(aspectValue >= 1.8550725f){
			Vector3 scale = platform.transform.localScale;
			scale.x = 24.34053f;
			platform.transform.localScale = scale;
		}else if(aspectValue >= 1.58f && aspectValue < 1.62f){
			Vector3 scale = platform.transform.localScale;
			scale.x = 21.06195f;
			platform.transform.localScale = scale;
		}else if(aspectValue >= 1.7f && aspectValue < 1.8f){
			// 1024x600 gives 1.7067, which is inside this range, but it gets its own width.
			// 1280x720 (1.777) takes the else branch.
			if(Screen.width==1024 && Screen.height==600){
				Vector3 scale = platform.transform.localScale;
				scale.x = 22.30475f;
				platform.transform.localScale = scale;
			}else{
				Vector3 scale = platform.transform.localScale;
				scale.x = 23.17479f;
				platform.transform.localScale = scale;
			}
		}else if(aspectValue >= 1.2f && aspectValue < 1.28f){
			Vector3 scale = platform.transform.localScale;
			scale.x = 16.50279f;
			platform.transform.localScale = scale;		
		}else if(aspectValue >= 1.63f && aspectValue < 1.7f){
			Vector3 scale = platform.transform.localScale;
			scale.x = 21.88275f;
			platform.transform.localScale = scale;
		}else if(aspectValue >= 1.28f && aspectValue < 1.4f){
			Vector3 scale = platform.transform.localScale;
			scale.x = 17.5967f;
			platform.transform.localScale = scale;
		}else if(aspectValue >= 1.48f && aspectValue < 1.58f){
			Vector3 scale = platform.transform.localScale;
			scale.x = 19.5512f;
			platform.transform.localScale = scale;
		}else{
			Vector3 scale = platform.transform.localScale;
			scale.x = 21.88275f;
			platform.transform.localScale = scale;
		}
		
		loading = 0;
		loader.SetActive(false);		
	}
	
	public GameObject TotalTextMesh;
	public GameObject HighestTextMesh;
	public AudioClip audioPause;
	public AudioClip audioFB;
	public int soundStatus;
public virtual void Update(){
		// Mathf.Floor turns the int into a whole-valued float, so 37 still prints as "37".
		TotalTextMesh.GetComponent<TextMesh>().text = Mathf.Floor(totalCtz).ToString();
		HighestTextMesh.GetComponent<TextMesh>().text = Mathf.Floor(highest).ToString();
		
		if(loading != 1){
			// Every touch that began this frame is tested, so two fingers can trigger two actions
			// in one frame.
			for(int i=0;i<Input.touchCount;i++){
				if(Input.GetTouch(i).phase == TouchPhase.Began){
					Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
					RaycastHit hit = new RaycastHit();
					
					// Only colliders within 100 units along the ray are hit.
					if(Physics.Raycast(ray,out hit, 100)){
						if(hit.collider.gameObject.tag=="backButton"){
							loader.SetActive(true);
							// Setting loading before LoadLevel keeps later touches from acting
							// while the menu scene loads.
							loading = 1;
							
							if(soundStatus != 0){
								audio.clip = audioPause;
								audio.Play();
							}
							
							// Logout runs before the scene change and pairs with the Login in
							// Start.
							FacebookSNS.Instance().Logout();
							
							Application.LoadLevel("mainmenu");
						}
						
						if(hit.collider.gameObject.tag=="board"){
							if(soundStatus != 0){
								audio.clip = audioPause;
								audio.Play();
							}
							
							FacebookSNS.Instance().ShowLeaderboard(50);
						}
						
						if(hit.collider.gameObject.tag=="fbShare"){
			                // Both counts are joined into the message text as plain numbers. On
			                // this button the sound plays after the dialog call, not before it.
			                FacebookSNS.Instance().PostStoryWithFeedDialog(null, "I have already rescued " + totalCtz + " citizens. Come play this EXCITING and AWESOME game!", "My highest record per game: " + highest + " citizens rescued.", "Any challengers? Try to beat my high score! This game is really fun and addictive.", "https://play.google.com/store/apps/details?id=com.brarevo.games.bugsmasher", "https://lh6.ggpht.com/HO7lsfMGC8oaeoNw1mHYvrcLx1AUCZ8V1AYnS5Hk7f3idyIsTD_9tBy4U5MrWp39zQ=w300", null);
			                
							if(soundStatus != 0){
								audio.clip = audioFB;
								audio.Play();
							}
						}
					}
				}
			}//end forLoop
		}
	
	}//update
}//class
