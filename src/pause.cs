/*
 * Lets the player pause, resume or quit during play by tapping tagged buttons, using
 * Time.timeScale to freeze the game while paused; it stops reacting once the smasher reports game
 * over.
 */
using UnityEngine;

public class pause : MonoBehaviour {
	public GameObject pauseButton;
	public GameObject resumeButton;
	public GameObject exitToLevelButton;
	public int hitPause;
	public int gameOverStatus;
	private Transform smasherObj;
	public AudioClip audioPause;
	public int soundStatus;
	
	public void Awake(){
		soundStatus=PlayerPrefs.GetInt("sound");
	}
	
	public void Start () {
		smasherObj = GameObject.Find("smasher").transform;
		hitPause=0;
		exitToLevelButton.SetActive(false);
		resumeButton.SetActive(false);
	}
	
	public void Update () {
		// Read every frame, so touches stop working the moment gameOver becomes 1.
		gameOverStatus=smasherObj.GetComponent<smasher>().gameOver;
		if(gameOverStatus!=1)
		{
			for(int i=0;i<Input.touchCount;i++)
			{
				if(Input.GetTouch(i).phase==TouchPhase.Began)
				{
					Ray ray =Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
					RaycastHit hitSettings;
					if(Physics.Raycast(ray,out hitSettings,100))
					{
						if(hitSettings.collider.gameObject.tag=="pauseButton")
						{
							hitPause=1;
							// Update still runs at timeScale 0, so the resume tap is seen, while
							// deltaTime motion and WaitForSeconds coroutines elsewhere stop.
							Time.timeScale = 0 ;
							// Disabling this collider keeps raycasts from hitting pause again
							// while paused.
							pauseButton.collider.enabled=false;
							exitToLevelButton.SetActive(true);
							resumeButton.SetActive(true);
							
							if(soundStatus!=0)
							{
								audio.clip=audioPause;
								audio.Play();
							}
						}
						
						if(hitSettings.collider.gameObject.tag=="resumeButton")
						{
							hitPause=0;
							Time.timeScale = 1 ;
							pauseButton.collider.enabled=true;
							exitToLevelButton.SetActive(false);
							resumeButton.SetActive(false);
							
							if(soundStatus!=0)
							{
								audio.clip=audioPause;
								audio.Play();
							}
						}
						
						if(hitSettings.collider.gameObject.tag=="quitPlayButton")
						{
							hitPause=0;
							// Restoring timeScale before loading keeps the menu's delayed loads
							// from waiting forever.
							Time.timeScale = 1 ;
							pauseButton.collider.enabled=true;
							exitToLevelButton.SetActive(false);
							resumeButton.SetActive(false);
							
							if(soundStatus!=0)
							{
								audio.clip=audioPause;
								audio.Play();
							}
							Application.LoadLevel("mainmenu");
						}
					}
				}
			}
		}
	}
}
