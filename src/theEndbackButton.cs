/*
 * Shows a back button on the ending screen ten seconds after it opens and returns to level select
 * when it is tapped. Start hides the button's own collider and renderer and starts a timer
 * coroutine that raises appearEndButton, and Update then re-enables both.
 */
using UnityEngine;
using System.Collections;

public class theEndbackButton : MonoBehaviour
{
	public int appearEndButton;
	public AudioClip continueButtonSound;
	public int loading;
	public GameObject loader;
	public int soundStatus;

	void Start ()
	{
		soundStatus = PlayerPrefs.GetInt("sound");
		loader.SetActive(false);
		loading = 0;

		// With its collider off, this button cannot be hit by the raycast until the timer ends.
		transform.collider.enabled = false;
		transform.renderer.enabled = false;
		StartCoroutine(EndGame(10));//appear back button
	}

	void Update ()
	{
		// Runs every frame once the flag is set, so the enable calls repeat harmlessly.
		if(appearEndButton == 1)
		{
			transform.collider.enabled = true;
			transform.renderer.enabled = true;
		}

		// Only exactly one finger counts, and loading blocks further taps once the one-second
		// switch has started.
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
							loading = 1;
							StartCoroutine(switchToLevel(1.0f));
						}
					}
				}
			}
		}
	}

	public IEnumerator EndGame(float _time)
	{
		yield return new WaitForSeconds(_time);
		appearEndButton = 1;
	}

	public IEnumerator switchToLevel(float _time)
	{
		yield return new WaitForSeconds(_time);
		Application.LoadLevel("Levels");
	}
}
