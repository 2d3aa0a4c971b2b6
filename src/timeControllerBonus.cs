/*
 * Counts a displayed number up from zero to the bonus cash saved under "PlayerCashBonus" and draws
 * it on up to eight digit quads. Start stamps the start time, sets a rate of 100 per second and
 * loads the target. Each Update first draws the digits of playTime through aniSprite and toggles
 * places by magnitude. It then speeds the rate up at 100, 1000 and 10000 and recomputes playTime
 * from elapsed seconds. Reaching the target clears both flags, freezing playTime at that value.
 */
using System;
using UnityEngine;

[Serializable]
public class timeControllerBonus : MonoBehaviour
{
	public GameObject aniFont1;

	public GameObject aniFont2;

	public GameObject aniFont3;

	public GameObject aniFont4;

	public GameObject aniFont5;

	public GameObject aniFont6;

	public GameObject aniFont7;

	public GameObject aniFont8;

	public float playTime;

	public float continueTimeDown;

	public float countDownDelay;

	public float countDownAmount;

	public bool playTimeEnabled;

	public bool countDownEnabled;

	public int maxCashNumberBonus;

	public int speedTime;

	public float fakeTimetime;

	public float countTimetime;

	public timeControllerBonus()
	{
		countDownAmount = 150f;
		playTimeEnabled = true;
		countDownEnabled = true;
	}

	public virtual void Start()
	{
		aniFont1.GetComponent<Renderer>().enabled = true;
		countTimetime = 0f;
		fakeTimetime = Time.time;
		speedTime = 100;
		// Zeroes the constructor's 150, leaving countDownDelay and continueTimeDown as the only
		// offsets.
		countDownAmount = 0f;
		// A missing key reads as 0, which ends the count on the first Update.
		maxCashNumberBonus = PlayerPrefs.GetInt("PlayerCashBonus");
	}

	/// <summary>
	/// Maps the truncated playTime to one digit per tag and slides the material to that cell of the
	/// sheet. For 12345, "font1" gives 5 and "font5" gives 1.
	/// </summary>
	public virtual void aniSprite(GameObject spriteObject, int columnSize, int rowSize, int colFrameStart, int rowFrameStart, int totalFrames, string type)
	{
		int frame = (int)playTime;
		int ones = frame % 10;
		int tens = (frame - ones) / 10 % 10;
		int hundreds = (frame - ones) / 100 % 10;
		int thousands = (frame - ones) / 1000 % 10;
		int tenThousands = (frame - ones) / 10000 % 10;
		int hundredThousands = (frame - ones) / 100000 % 10;
		int millions = (frame - ones) / 1000000 % 10;
		int tenMillions = (frame - ones) / 10000000 % 10;
		if (type == "font1")
		{
			frame = ones;
		}
		if (type == "font2")
		{
			frame = tens;
		}
		if (type == "font3")
		{
			frame = hundreds;
		}
		if (type == "font4")
		{
			frame = thousands;
		}
		if (type == "font5")
		{
			frame = tenThousands;
		}
		if (type == "font6")
		{
			frame = hundredThousands;
		}
		if (type == "font7")
		{
			frame = millions;
		}
		if (type == "font8")
		{
			frame = tenMillions;
		}
		Vector2 size = new Vector2(1f / columnSize, 1f / rowSize);
		int column = frame % columnSize;
		int row = frame / columnSize;
		Vector2 offset = new Vector2((column + colFrameStart) * size.x, 1f - size.y - (row + rowFrameStart) * size.y);
		spriteObject.GetComponent<Renderer>().material.mainTextureOffset = offset;
		spriteObject.GetComponent<Renderer>().material.mainTextureScale = size;
	}

	public virtual void Update()
	{
		// Seconds since Start; this is the only term of the formula below that grows.
		countTimetime = Time.time - fakeTimetime;
		if (aniFont1 != null)
		{
			aniSprite(aniFont1, 10, 1, 0, 0, 10, "font1");
		}
		if (aniFont2 != null)
		{
			aniSprite(aniFont2, 10, 1, 0, 0, 10, "font2");
		}
		if (aniFont3 != null)
		{
			aniSprite(aniFont3, 10, 1, 0, 0, 10, "font3");
		}
		if (aniFont4 != null)
		{
			aniSprite(aniFont4, 10, 1, 0, 0, 10, "font4");
		}
		if (aniFont5 != null)
		{
			aniSprite(aniFont5, 10, 1, 0, 0, 10, "font5");
		}
		if (aniFont6 != null)
		{
			aniSprite(aniFont6, 10, 1, 0, 0, 10, "font6");
		}
		if (aniFont7 != null)
		{
			aniSprite(aniFont7, 10, 1, 0, 0, 10, "font7");
		}
		if (aniFont8 != null)
		{
			aniSprite(aniFont8, 10, 1, 0, 0, 10, "font8");
		}
		// The ones quad is never hidden here. Each higher quad appears once playTime reaches 10,
		// 100, 1000 and so on.
		if (playTime >= 10f)
		{
			aniFont2.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			aniFont2.GetComponent<Renderer>().enabled = false;
		}
		// speedTime climbs from 100 to 300, 1000 and 2500 as the count passes 100, 1000 and 10000.
		// Later checks overwrite earlier ones, and the rate never drops back.
		if (playTime >= 100f)
		{
			speedTime = 300;
			aniFont3.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			aniFont3.GetComponent<Renderer>().enabled = false;
		}
		if (playTime >= 1000f)
		{
			speedTime = 1000;
			aniFont4.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			aniFont4.GetComponent<Renderer>().enabled = false;
		}
		if (playTime >= 10000f)
		{
			speedTime = 2500;
			aniFont5.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			aniFont5.GetComponent<Renderer>().enabled = false;
		}
		if (playTime >= 100000f)
		{
			aniFont6.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			aniFont6.GetComponent<Renderer>().enabled = false;
		}
		if (playTime >= 1000000f)
		{
			aniFont7.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			aniFont7.GetComponent<Renderer>().enabled = false;
		}
		if (playTime >= 10000000f)
		{
			aniFont8.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			aniFont8.GetComponent<Renderer>().enabled = false;
		}
		if (playTimeEnabled && countDownEnabled)
		{
			// Multiplying total elapsed time makes each rate change a jump, assuming the other
			// terms are zero. At rate 100 the value reaches 100 after 1 s. At rate 300 it reaches
			// 1000 at about 3.33 s, where switching to 1000 per second lifts it to about 3333.
			playTime = countDownDelay + countTimetime * speedTime + countDownAmount + continueTimeDown;
		}
		// Clearing both flags stops the formula, and playTime is reset to the target every later
		// frame. Drawing comes first, so the final value shows from the next frame.
		if (playTime >= maxCashNumberBonus)
		{
			playTimeEnabled = false;
			countDownEnabled = false;
			playTime = maxCashNumberBonus;
		}
	}
}
