/*
 * Plays the loom clip once at Start unless the stored sound setting is 0.
 */
using UnityEngine;

public class theLoomSound : MonoBehaviour
{
	public int soundStatus;
	public AudioClip loomSound;

	void Awake ()
	{
		soundStatus = PlayerPrefs.GetInt("sound");
	}

	void Start ()
	{
		if(soundStatus != 0)
		{
			audio.clip = loomSound;
			audio.Play();
		}
	}
}
