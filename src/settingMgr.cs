/*
 * Runs the settings screen, where touches switch music and sound on and off. Awake reads the saved
 * flags, and Start scales the background to the screen ratio and shows the On or Off marker for
 * each flag. Update raycasts each new touch to find the tapped button. A toggle writes the new
 * value to PlayerPrefs and swaps the markers at once. The music toggle also spawns or destroys the
 * menu music object. The loading field blocks all input once the back button starts loading the
 * main menu.
 */
using UnityEngine;

[System.Serializable]
public class settingMgr : MonoBehaviour {
	public GameObject MusicOn;
	public GameObject MusicOff;
	public GameObject SoundOn;
	public GameObject SoundOff;
	public GameObject menuMusicGameObject;
	public int music;
	public int sound;
	public float aspectValue;
public GameObject platform;

public virtual void Awake(){
		aspectValue = (float)Screen.width / Screen.height;
		// soundStatus and sound both read the "sound" key. The sound toggle keeps soundStatus
		// current, so the clicks follow the value shown on screen.
		soundStatus = PlayerPrefs.GetInt("sound");
		// A missing key reads as 0, which Start shows as Off.
		music = PlayerPrefs.GetInt("music");
		sound = PlayerPrefs.GetInt("sound");
	}

public virtual void Start(){
		loading = 0;
		loader.SetActive(false);
		
		//BACKGROUND
		if(aspectValue >= 1.8550725f){
			Vector3 scale = platform.transform.localScale;
			scale.x = 24.45924f;
			platform.transform.localScale = scale;
		}else if(aspectValue >= 1.58f && aspectValue < 1.62f){
			Vector3 scale = platform.transform.localScale;
			scale.x = 21.06767f;
			platform.transform.localScale = scale;
		}else if(aspectValue >= 1.7f && aspectValue < 1.8f){
			if(Screen.width==1024 && Screen.height==600){
				Vector3 scale = platform.transform.localScale;
				scale.x = 22.30918f;
				platform.transform.localScale = scale;
			}else{
				Vector3 scale = platform.transform.localScale;
				scale.x = 23.17834f;
				platform.transform.localScale = scale;
			}
		}else if(aspectValue >= 1.2f && aspectValue < 1.28f){
			Vector3 scale = platform.transform.localScale;
			scale.x = 16.59471f;
			platform.transform.localScale = scale;		
		}else if(aspectValue >= 1.63f && aspectValue < 1.7f){
			Vector3 scale = platform.transform.localScale;
			scale.x = 21.97208f;
			platform.transform.localScale = scale;
		}else if(aspectValue >= 1.28f && aspectValue < 1.4f){
			Vector3 scale = platform.transform.localScale;
			scale.x = 17.56781f;
			platform.transform.localScale = scale;
		}else if(aspectValue >= 1.48f && aspectValue < 1.58f){
			Vector3 scale = platform.transform.localScale;
			scale.x = 19.52286f;
			platform.transform.localScale = scale;
		}else{
			Vector3 scale = platform.transform.localScale;
			scale.x = 21.97208f;
			platform.transform.localScale = scale;
		}
		
		// Zero shows the Off marker, and any other value shows On.
		if(music == 0){
			MusicOn.SetActive(false);
			MusicOff.SetActive(true);
		}else{
			MusicOn.SetActive(true);
			MusicOff.SetActive(false);
		}
		
		if(sound == 0){
			SoundOn.SetActive(false);
			SoundOff.SetActive(true);
		}else{
			SoundOn.SetActive(true);
			SoundOff.SetActive(false);
		}		
	}
	
	public int loading;
	public GameObject loader;
	public AudioClip audioPause;
	public int soundStatus;

public virtual void Update(){
		// Once loading is 1, no touch is read again until the scene changes.
		if(loading != 1){
			for(int i=0;i<Input.touchCount;i++){
				if(Input.GetTouch(i).phase == TouchPhase.Began){
					Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
					RaycastHit hit = new RaycastHit();
					
					if(Physics.Raycast(ray,out hit, 100)){
						if(hit.collider.gameObject.tag=="backButton"){
							loader.SetActive(true);
							loading = 1;
							
							if(soundStatus != 0){
								audio.clip = audioPause;
								audio.Play();
							}
							
							// loading is already 1 here, so repeated taps during the load do
							// nothing.
							Application.LoadLevel("mainmenu");
						}
						
						if(hit.collider.gameObject.tag=="music"){
							// The click follows the sound setting, like the back button's.
							if(soundStatus != 0){
							audio.clip = audioPause;
							audio.Play();							
							}
							
							// The value is read back from PlayerPrefs, not from the music field,
							// which only Start uses. A stored value other than 0 or 1 matches
							// neither branch, so the tap only plays the click.
							if(PlayerPrefs.GetInt("music") == 0){
								PlayerPrefs.SetInt("music",1);
										
								MusicOn.SetActive(true);
								MusicOff.SetActive(false);
								
	 						    // The spawned copy is named with the "(Clone)" suffix, which the
	 						    // off branch looks for.
	 						    Instantiate(menuMusicGameObject,transform.position,transform.rotation);
							}else if(PlayerPrefs.GetInt("music") == 1){
								// Both the scene's own MenuMusic and a spawned copy are looked up.
								// Each is destroyed only if found, so a missing one is skipped.
								GameObject destroyMusic = GameObject.Find("MenuMusic");
								GameObject destroyMusicClone = GameObject.Find("MenuMusic(Clone)");
								if(destroyMusic) Destroy(destroyMusic);
								if(destroyMusicClone) Destroy(destroyMusicClone);
								
								PlayerPrefs.SetInt("music",0);
								
								MusicOn.SetActive(false);
								MusicOff.SetActive(true);								
							}
						}
						
						if(hit.collider.gameObject.tag=="sound"){
							// This click plays whatever the current setting is, including when
							// sound is being switched off.
							audio.clip = audioPause;
							audio.Play();
							
							// As with music, a stored value other than 0 or 1 changes nothing.
							if(PlayerPrefs.GetInt("sound") == 0){
								PlayerPrefs.SetInt("sound",1);
								soundStatus = 1;
										
								SoundOn.SetActive(true);
								SoundOff.SetActive(false);
								
							}else if(PlayerPrefs.GetInt("sound") == 1){
								PlayerPrefs.SetInt("sound", 0);
								soundStatus = 0;
								
								SoundOn.SetActive(false);
								SoundOff.SetActive(true);								
							}
						}
					}
				}
			}//end forLoop
		}//if loading
		
	}//update
}//class
