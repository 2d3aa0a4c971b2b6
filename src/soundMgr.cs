/*
 * Runs the settings screen: Start turns the stored music and sound flags into icon and cross
 * visibility and shifts the back button and loader to suit the aspect ratio. Touches on the music
 * or sound buttons flip and save their flag, and the back button loads the menu scene three
 * seconds later.
 */
using UnityEngine;
using System.Collections;

public class soundMgr : MonoBehaviour
{
	public GameObject crossOnMusic;
	public GameObject crossOnSound;
	public AudioClip settingButtonSound;
	public AudioClip backSettingButtonSound;
	public GameObject backButtonSetting;
	public int music;//determine music playing or not
	public int sound;//determine sound playing or not
	public GameObject menuMusicGameObject;
	public int loading;
	public GameObject loader;
	public float aspectValue;
	public int screenSizeWidth;
	public int screenSizeHeight;
	public int soundStatus;
	public GameObject MusicOn;
	public GameObject MusicOff;
	public GameObject SoundOn;
	public GameObject SoundOff;

	void Awake()
	{
		// Multiplying by 1.0f makes the division floating-point; 1920 by 1080 gives about 1.778,
		// where integer division would give 1.
		aspectValue = Screen.width * 1.0f/ Screen.height;
	}
	void Start ()
	{
		screenSizeWidth = Screen.width;
		screenSizeHeight = Screen.height;
		loader.SetActive(false);
		loading = 0;
		music = PlayerPrefs.GetInt("music");
		sound = PlayerPrefs.GetInt("sound");

		// Only 0 counts as off, and a missing key reads as 0; any other value shows the on icon
		// and hides the cross.
		if(music == 0)
		{
			MusicOn.SetActive(false);
			MusicOff.SetActive(true);
			crossOnMusic.SetActive(true);
		}
		else
		{
			MusicOn.SetActive(true);
			MusicOff.SetActive(false);
			crossOnMusic.SetActive(false);
		}

		if(sound == 0)
		{
			SoundOn.SetActive(false);
			SoundOff.SetActive(true);
			crossOnSound.SetActive(true);
		}
		else
		{
			SoundOn.SetActive(true);
			SoundOff.SetActive(false);
			crossOnSound.SetActive(false);
		}

		// The ranges do not overlap, so test order does not matter; about 1.778 lands in the 1.7
		// to 1.8 branch. Only x changes, while y and z keep their scene values.
		if (aspectValue >= 1.58f && aspectValue < 1.62f)
		{
			Vector3 backPosition = backButtonSetting.transform.position;
			backPosition.x = -8.52966f;
			backButtonSetting.transform.position = backPosition;

			Vector3 loaderPosition = loader.transform.position;
			loaderPosition.x = -1.375573f;
			loader.transform.position = loaderPosition;
		}

		else if (aspectValue >= 1.7f && aspectValue < 1.8f)
		{
			Vector3 backPosition = backButtonSetting.transform.position;
			backPosition.x = -9.097088f;
			backButtonSetting.transform.position = backPosition;

			Vector3 loaderPosition = loader.transform.position;
			loaderPosition.x = -1.116576f;
			loader.transform.position = loaderPosition;
		}

		else if (aspectValue >= 1.20f && aspectValue < 1.28f)
		{
			Vector3 backPosition = backButtonSetting.transform.position;
			backPosition.x = -6.464712f;
			backButtonSetting.transform.position = backPosition;

			Vector3 loaderPosition = loader.transform.position;
			loaderPosition.x = -1.116269f;
			loader.transform.position = loaderPosition;
		}

		else if (aspectValue >= 1.63f && aspectValue < 1.7f)
		{
			Vector3 backPosition = backButtonSetting.transform.position;
			backPosition.x = -8.86307f;
			backButtonSetting.transform.position = backPosition;

			Vector3 loaderPosition = loader.transform.position;
			loaderPosition.x = -1.116269f;
			loader.transform.position = loaderPosition;
		}

		else if (aspectValue >= 1.28f && aspectValue < 1.40f)
		{
			Vector3 backPosition = backButtonSetting.transform.position;
			backPosition.x = -6.931792f;
			backButtonSetting.transform.position = backPosition;

			Vector3 loaderPosition = loader.transform.position;
			loaderPosition.x = -1.116269f;
			loader.transform.position = loaderPosition;
		}

		else if (aspectValue >= 1.48f && aspectValue < 1.58f)
		{
			Vector3 backPosition = backButtonSetting.transform.position;
			backPosition.x = -7.899602f;
			backButtonSetting.transform.position = backPosition;

			Vector3 loaderPosition = loader.transform.position;
			loaderPosition.x = -1.090281f;
			loader.transform.position = loaderPosition;
		}

		else
		{
			// Ratios below 1.20, from 1.40 to 1.48, from 1.62 to 1.63, or 1.8 and above reuse the
			// 1.63 to 1.7 positions.
			Vector3 backPosition = backButtonSetting.transform.position;
			backPosition.x = -8.86307f;
			backButtonSetting.transform.position = backPosition;

			Vector3 loaderPosition = loader.transform.position;
			loaderPosition.x = -1.116269f;
			loader.transform.position = loaderPosition;
		}
	}

	void Update ()
	{

		for(int i = 0; i <Input.touchCount; i++)
		{
			// The check sits inside the loop, so once the back button sets loading, later touches
			// in the same frame are skipped too.
			if(loading == 0)
			{
				if (Input.GetTouch(i).phase == TouchPhase.Began)
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
					RaycastHit hit = new RaycastHit();

					if(Physics.Raycast(ray, out hit, 100))
					{
						if(hit.collider.gameObject.tag == "musicButton")// mute/unmute the music
						{
							// The click sound follows the sound setting; this toggle is the music
							// control.
							if(sound != 0)
							{
							audio.clip = settingButtonSound;
							audio.Play();
							}
							if(music == 1)
							{
								// Turning music off saves 0 and destroys the menu-music object
								// under its scene name and under the name of an instantiated copy;
								// Find returns one match per name.
								PlayerPrefs.SetInt("music", 0);
								music = 0;
								crossOnMusic.SetActive(true);
								MusicOn.SetActive(false);
								MusicOff.SetActive(true);
								GameObject go1 = GameObject.Find("MenuMusic"); // find menumusic and destroy it if found
								GameObject go2 = GameObject.Find("MenuMusic(Clone)"); // find menumusic clone and destroy it if found
								if (go1)
								{
									Destroy(go1);
								}
								
								if (go2)
								{
									Destroy(go2);
								}
							}

							else if(music == 0)
							{
								// Turning music on spawns a fresh copy of the prefab at this
								// object's pose; Unity adds the (Clone) suffix that the off branch
								// searches for.
								PlayerPrefs.SetInt("music", 1);
								music = 1;
								crossOnMusic.SetActive(false);
								MusicOn.SetActive(true);
								MusicOff.SetActive(false);
								Instantiate(menuMusicGameObject, transform.position, transform.rotation);
							}
						}

						if(hit.collider.gameObject.tag == "soundButton")// mute/unmute the sound
						{
							// Unlike the other buttons, this click plays regardless of the sound
							// setting, so turning sound off still gives feedback.
							audio.clip = settingButtonSound;
							audio.Play();
							if(sound == 1)
							{
								PlayerPrefs.SetInt("sound", 0);
								sound = 0;
								crossOnSound.SetActive(true);
								SoundOn.SetActive(false);
								SoundOff.SetActive(true);
							}
							
							else if(sound == 0)
							{
								PlayerPrefs.SetInt("sound", 1);
								sound = 1;
								crossOnSound.SetActive(false);
								SoundOn.SetActive(true);
								SoundOff.SetActive(false);
							}
						}

						if(hit.collider.gameObject.tag == "backButtonSetting")
						{
							loader.SetActive(true);
							loading = 1;
							// Re-read from PlayerPrefs; it matches the sound field, since every
							// toggle writes both together.
							soundStatus = PlayerPrefs.GetInt("sound");
							if(soundStatus != 0)
							{
							audio.clip = backSettingButtonSound;
							audio.Play();
							}
							// The wait lets the click play and the loader show; loading is never
							// reset, because the scene is replaced.
							StartCoroutine(switchToLevel(3.0f));
						}
					}
				}
			}
		}
	}

	public IEnumerator switchToLevel(float _time)
	{
		yield return new WaitForSeconds(_time);
		Application.LoadLevel("MenuScene");
	}
}
