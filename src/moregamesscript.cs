/*
 * Runs the more-games screen: it picks a random number on start, sets which game panels are
 * visible every frame, and maps each new touch's raycast hit tag to a store link or, for the back
 * button, a return to the main menu.
 */
using UnityEngine;

public class moregamesscript : MonoBehaviour {
	public int soundStatus;
	public AudioClip audioMG;
	public int randNum;
	public GameObject gameOne;
	public GameObject gameTwo;
	public GameObject gameThree;
	public GameObject gameFour;

	public void Start () {
		// A sound pref of 0 silences the clicks; any other value plays them.
		soundStatus=PlayerPrefs.GetInt("sound");
		// Integer Random.Range excludes the upper bound, so randNum is 0 to 9 and the final else
		// is never taken.
		randNum=(Random.Range(0,10));
	}
	
	public void Update () {
		// Every branch leaves gameFour as the only active panel, so what is shown does not depend
		// on randNum; these SetActive calls repeat each frame.
		if(randNum>=0 && randNum<=3)
		{
			gameOne.SetActive(false);
			gameTwo.SetActive(false);
			gameThree.SetActive(false);
			gameFour.SetActive(true);
			
		}
		else if(randNum>=4 && randNum<=5)
		{
			gameOne.SetActive(false);
			gameTwo.SetActive(false);
			gameThree.SetActive(false);
			gameFour.SetActive(true);	
		}
		else if(randNum>=6 && randNum<=7)
		{
			gameOne.SetActive(false);
			gameTwo.SetActive(false);
			gameThree.SetActive(false);
			gameFour.SetActive(true);	
		}
		else if(randNum>=8 && randNum<=9)
		{
			gameOne.SetActive(false);
			gameTwo.SetActive(false);
			gameThree.SetActive(false);
			gameFour.SetActive(true);	
		}
		else
		{
			gameOne.SetActive(false);
			gameTwo.SetActive(false);
			gameThree.SetActive(false);
			gameFour.SetActive(true);
		}
		
		// Touches are read every frame with no loading guard, and LoadLevel here runs at once
		// rather than after a delay.
		for(int i=0;i<Input.touchCount;i++)
			{
				if(Input.GetTouch(i).phase==TouchPhase.Began)
				{
					Ray ray =Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
					RaycastHit hitMenu;
					if(Physics.Raycast(ray,out hitMenu,100))
					{
						if(hitMenu.collider.gameObject.tag=="backButton")
						{
							if(soundStatus!=0)
							{
								audio.clip=audioMG;
								audio.Play();
							}
							Application.LoadLevel("mainmenu");
						}
						// Each game tag plays the click sound when sound is on, then opens a store
						// page through the system URL handler.
						if(hitMenu.collider.gameObject.tag=="lwds")
						{
							if(soundStatus!=0)
							{
								audio.clip=audioMG;
								audio.Play();
							}
							Application.OpenURL("http://play.google.com/store/apps/details?id=com.example.moregame");
						}
						
						if(hitMenu.collider.gameObject.tag=="brs")
						{
							if(soundStatus!=0)
							{
								audio.clip=audioMG;
								audio.Play();
							}
							Application.OpenURL("http://play.google.com/store/apps/details?id=com.example.moregame");
						}
						
						if(hitMenu.collider.gameObject.tag=="beach")
						{
							if(soundStatus!=0)
							{
								audio.clip=audioMG;
								audio.Play();
							}
							Application.OpenURL("http://play.google.com/store/apps/details?id=com.example.moregame");
						}
						
						if(hitMenu.collider.gameObject.tag=="orcs")
						{
							if(soundStatus!=0)
							{
								audio.clip=audioMG;
								audio.Play();
							}
							Application.OpenURL("http://play.google.com/store/apps/details?id=com.example.moregame");
						}
						if(hitMenu.collider.gameObject.tag=="tank")
						{
							if(soundStatus!=0)
							{
								audio.clip=audioMG;
								audio.Play();
							}
							Application.OpenURL("http://play.google.com/store/apps/details?id=com.example.moregame");
						}
						if(hitMenu.collider.gameObject.tag=="demon")
						{
							if(soundStatus!=0)
							{
								audio.clip=audioMG;
								audio.Play();
							}
							Application.OpenURL("http://play.google.com/store/apps/details?id=com.example.moregame");
						}
					}
				}
			}
	}
}
