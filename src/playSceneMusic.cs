using UnityEngine;

public class playSceneMusic : MonoBehaviour
{
	public AudioClip gameMusicClip; // game music at play scene
	public int musicOn; // music status(on or off)
	Transform player;

	void Awake ()
	{
		musicOn = PlayerPrefs.GetInt("music");
		if(musicOn == 1)// if music is on play it
		{
			audio.clip = gameMusicClip;
			audio.Play();
		}
		// Menu music kept alive by DontDestroyOnLoad would otherwise keep playing over the game
		// music.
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

	void Start ()
	{
		player = GameObject.Find("Player").transform;
	}

	void Update ()
	{
		// Assumes an object named Player with a Game2_Player component, or this throws every
		// frame.
		if(player.GetComponent<Game2_Player>().gameOver == 1)
			audio.Stop();
	}
}
