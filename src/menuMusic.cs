/*
 * Keeps one menu-music player alive across scene loads. On first run, or when music is on, it
 * plays the clip, survives scene changes and removes itself if a duplicate exists. When music is
 * off, it removes itself if any tagged object exists, and each frame it sets the volume lower in
 * playScene.
 */
using UnityEngine;

public class menuMusic : MonoBehaviour
{
	public AudioClip menuMusicClip;
	public int musicOnMenu;
	public int firstTimeMusic;

	void  Awake ()
	{
		firstTimeMusic = PlayerPrefs.GetInt("firstTime");
		musicOnMenu = PlayerPrefs.GetInt("music");

		// A first-time value of 0 plays music even when the music setting is off; other music
		// values than 0 or 1 leave the object alone.
		if (firstTimeMusic == 0)// PLAY MENU MUSIC THE FIRST TIME
		{
			audio.clip = menuMusicClip;
			audio.Play();
			DontDestroyOnLoad(gameObject);
			GameObject[] go = GameObject.FindGameObjectsWithTag("menuMusic");
			// The count includes this object when it carries the tag, so more than one means
			// another copy is already playing.
			if(go.Length > 1)
				Destroy(gameObject);
		}
		else if(musicOnMenu == 1)
		{
			audio.clip = menuMusicClip;
			audio.Play();
			DontDestroyOnLoad(gameObject);
			GameObject[] go = GameObject.FindGameObjectsWithTag("menuMusic");
			if(go.Length > 1)
				Destroy(gameObject);
		}

		else if(musicOnMenu == 0)
		{
			GameObject[] g = GameObject.FindGameObjectsWithTag("menuMusic");
			if(g.Length > 0)
				Destroy(gameObject);
		}
	}

	void Update ()
	{
		if(Application.loadedLevelName == "playScene")
			audio.volume = 0.1f;
		else
			audio.volume = 0.3f;
	}
}
