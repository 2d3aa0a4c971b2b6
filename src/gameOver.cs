/*
 * Game-over screen: a single-finger tap whose ray hits a collider tagged continue plays a click if
 * sound is on, shows the loader, and after three seconds loads the level-select scene, or the
 * ending scene when the stored EndGame value is 888.
 */
using UnityEngine;
using System.Collections;

public class gameOver : MonoBehaviour
{
	public AudioClip continueButtonSound;
	public int loading;
	public GameObject loader;
	public GameObject continueButton;
	public int screenSizeWidth;
	public int screenSizeHeight;
	public int soundStatus;
	public int endGame;

	void Start ()
	{
		endGame = PlayerPrefs.GetInt("EndGame");
		soundStatus = PlayerPrefs.GetInt("sound");
		loader.SetActive(false);
		loading = 0;
		screenSizeWidth = Screen.width;
		screenSizeHeight = Screen.height;
	}

	void Update ()
	{
		if(loading == 0 && Input.touchCount == 1)
		{
			for(int i = 0; i <Input.touchCount; i++)
			{
				if (Input.GetTouch(i).phase == TouchPhase.Began)
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
					RaycastHit hit = new RaycastHit();

					if(Physics.Raycast(ray, out hit, 100))
					{
						if(hit.collider.gameObject.tag == "continue")
						{
							if(soundStatus != 0)
							{
							audio.clip = continueButtonSound;
							audio.Play();
							}
							loader.SetActive(true);
							// Set before the coroutine starts so that taps during the three-second
							// wait are ignored.
							loading = 1;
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
		
		if(endGame != 888)
			Application.LoadLevel("Levels");

		else if(endGame == 888)
			Application.LoadLevel("TheEnd");
	}
}
