/*
 * Runs the main menu: it stretches the platform to fit the screen's aspect ratio, seeds sound
 * prefs on first launch, and turns each new touch into a raycast whose hit tag picks an action.
 * Scene changes go through LoadTo after a one-second delay, during which loading stays 1 and
 * further taps are ignored.
 */
using UnityEngine;
using System.Collections;

public class menuMgr : MonoBehaviour {
	public AudioClip audioMenu;
	public int soundStatus;
	public int firstTime;
	public int loading;
	public GameObject loader;
	public GameObject questionExit;
	public GameObject questionRate;

	public float aspectValue;
	public GameObject platform;
	
	public void Awake()
	{
		// Multiplying by 1.0F forces float division; integer width over height would truncate, for
		// example 1280/800 to 1.
		aspectValue=((Screen.width)* 1.0F / Screen.height);
		firstTime=PlayerPrefs.GetInt("firstTime");
	}
	
	public void Start () {
		// Bands are tested in order and leave gaps (below 1.2, 1.4 to 1.48, 1.62 to 1.63, 1.8 to
		// 1.855) that fall to the default 22.24231. Example: 1280x800 gives 1.6 and scale
		// 21.06195; 1920x1080 gives about 1.778 and 23.45243; 1024x600 gives about 1.707 in the
		// same band but takes its own 22.85918.
		if(aspectValue>=1.8550725f)
		{
			Vector3 scale=platform.transform.localScale;
			scale.x=24.7438f;
			platform.transform.localScale=scale;
		}
		else if(aspectValue>=1.58f && aspectValue<1.62f)
		{
			Vector3 scale=platform.transform.localScale;
			scale.x=21.06195f;
			platform.transform.localScale=scale;
		}
		else if(aspectValue>=1.7f && aspectValue<1.8f)
		{
			if((Screen.width==1024) && (Screen.height==600))
			{
				Vector3 scale=platform.transform.localScale;
				scale.x=22.85918f;
				platform.transform.localScale=scale;
			}
			else
			{
				Vector3 scale=platform.transform.localScale;
				scale.x=23.45243f;
				platform.transform.localScale=scale;
			}
		}
		else if(aspectValue>=1.2f && aspectValue<1.28f)
		{
			Vector3 scale=platform.transform.localScale;
			scale.x=16.59471f;
			platform.transform.localScale=scale;
		}
		else if(aspectValue>=1.63f && aspectValue<1.7f)
		{
			Vector3 scale=platform.transform.localScale;
			scale.x=22.24231f;
			platform.transform.localScale=scale;
		}
		else if(aspectValue>=1.28f && aspectValue<1.4f)
		{
			Vector3 scale=platform.transform.localScale;
			scale.x=17.71185f;
			platform.transform.localScale=scale;
		}
		else if(aspectValue>=1.48f && aspectValue<1.58f)
		{
			Vector3 scale=platform.transform.localScale;
			scale.x=19.98325f;
			platform.transform.localScale=scale;
		}
		else
		{
			Vector3 scale=platform.transform.localScale;
			scale.x=22.24231f;
			platform.transform.localScale=scale;
		}
		
		loading=0;
		loader.SetActive(false);
		questionExit.SetActive(false);
		questionRate.SetActive(false);
		// firstTime reads 0 until this block writes it, so on first launch sound and music default
		// to on and the read that follows returns 1.
		if(firstTime==0)
		{
			PlayerPrefs.SetInt("sound",1);
			PlayerPrefs.SetInt("music",1);
			PlayerPrefs.SetInt("firstTime",1);
			soundStatus=1;
		}
		soundStatus=PlayerPrefs.GetInt("sound");
	}
	
	public void Update () {
	// loading blocks all taps once a scene load is queued, so a second tap cannot start another
	// LoadTo.
	if(loading!=1)
		{
			for(int i=0;i<Input.touchCount;i++)
			{
				if(Input.GetTouch(i).phase==TouchPhase.Began)
				{
					Ray ray =Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
					RaycastHit hitMenu;
					// Each tag is tested separately rather than with else, but a collider has one
					// tag, so a single hit runs at most one action.
					if(Physics.Raycast(ray,out hitMenu,100))
					{
						if(hitMenu.collider.gameObject.tag=="fbInvite")
						{
							if(soundStatus!=0)
							{
								audio.clip=audioMenu;
								audio.Play();
							}
							
							FacebookSNS.Instance().InviteFriends(null, "Invite Friends",
																	"Come play this awesome game! Try to beat my high score!", false);
						}
						if(hitMenu.collider.gameObject.tag=="menuPlay")
						{
							// The gameplay scene resets its run totals only when it finds this 0,
							// then sets it back to 1.
							PlayerPrefs.SetInt("newGame",0);
							loader.SetActive(true);
							loading=1;
							questionExit.SetActive(false);
							if(soundStatus!=0)
							{
								audio.clip=audioMenu;
								audio.Play();
							}
							StartCoroutine(LoadTo(1,1));
						}
						if(hitMenu.collider.gameObject.tag=="menuSettings")
						{
							loader.SetActive(true);
							loading=1;
							questionExit.SetActive(false);
							if(soundStatus!=0)
							{
								audio.clip=audioMenu;
								audio.Play();
							}
							StartCoroutine(LoadTo(1,2));
						}
						if(hitMenu.collider.gameObject.tag=="menuScore")
						{
							loader.SetActive(true);
							loading=1;
							questionExit.SetActive(false);
							if(soundStatus!=0)
							{
								audio.clip=audioMenu;
								audio.Play();
							}
							StartCoroutine(LoadTo(1,3));
						}
						// Exit shows an interstitial ad and the exit question; yes also opens a
						// store page, both yes and no lead to the rate question, and only "later"
						// there quits.
						if(hitMenu.collider.gameObject.tag=="exitApps")
						{
							AdmobAd.Instance().ShowInterstitialAd();
							if(soundStatus!=0)
							{
								audio.clip=audioMenu;
								audio.Play();
							}
							questionExit.SetActive(true);
						}
						if(hitMenu.collider.gameObject.tag=="yes")
						{
							if(soundStatus!=0)
							{
								audio.clip=audioMenu;
								audio.Play();
							}
							Application.OpenURL("http://play.google.com/store/apps/details?id=com.example.rescuegame");
							questionExit.SetActive(false);
							questionRate.SetActive(true);
						}
						if(hitMenu.collider.gameObject.tag=="no")
						{
							if(soundStatus!=0)
							{
								audio.clip=audioMenu;
								audio.Play();
							}
							questionExit.SetActive(false);
							questionRate.SetActive(true);
						}
						if(hitMenu.collider.gameObject.tag=="moregames")
						{
							AdmobAd.Instance().ShowInterstitialAd();
							loader.SetActive(true);
							loading=1;
							questionExit.SetActive(false);
							if(soundStatus!=0)
							{
								audio.clip=audioMenu;
								audio.Play();
							}
							StartCoroutine(LoadTo(1,4));
						}
						if(hitMenu.collider.gameObject.tag=="rate")
						{
							if(soundStatus!=0)
							{
								audio.clip=audioMenu;
								audio.Play();
							}
							Application.OpenURL("http://play.google.com/store/apps/details?id=com.example.othergame");
						}
						if(hitMenu.collider.gameObject.tag=="rateNow")
						{
							if(soundStatus!=0)
							{
								audio.clip=audioMenu;
								audio.Play();
							}
							Application.OpenURL("http://play.google.com/store/apps/details?id=com.example.othergame");
						}
						if(hitMenu.collider.gameObject.tag=="later")
						{
							if(soundStatus!=0)
							{
								audio.clip=audioMenu;
								audio.Play();
							}
							PlayerPrefs.SetInt("music",1);
							PlayerPrefs.SetInt("sound",1);
							Application.Quit();
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// The wait uses scaled time, so it never completes while Time.timeScale is 0; a sceneTo
	/// outside 1 to 4 loads nothing.
	/// </summary>
	public IEnumerator LoadTo(float _time, int sceneTo)
    {
       yield return new WaitForSeconds(_time);
       if(sceneTo==1)
       Application.LoadLevel("playScene");
       else if(sceneTo==2)
       Application.LoadLevel("setting");
       else if(sceneTo==3)
       Application.LoadLevel("highscore");
       else if(sceneTo==4)
       Application.LoadLevel("moregames");
    }
	
}
