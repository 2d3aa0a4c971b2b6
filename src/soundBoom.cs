/*
 * Plays the hit clip once, on the first frame after Start, unless the stored sound setting is 0.
 */
using UnityEngine;

public class soundBoom : MonoBehaviour
{
	public AudioClip hitPlayer;
	public int soundStatus;
	public int once;

	void Start ()
	{
		once = 1;
		soundStatus = PlayerPrefs.GetInt("sound");
	}

	void Update ()
	{
		if(soundStatus != 0 && once == 1)
		{
		audio.clip = hitPlayer;
		audio.Play();
		once = 0;
		}
	}

}
