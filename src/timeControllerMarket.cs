/*
 * Mirrors the total cash saved under "totalPlayerCash" on up to eight digit quads. Start does
 * nothing. Each Update rereads the saved total and points every assigned quad at its digit of
 * playTime through aniSprite. It then hides places the total has not reached and copies the total
 * into playTime while both flags are set. A change to the saved total shows on the digits one
 * frame after it is read.
 */
using System;
using UnityEngine;

[Serializable]
public class timeControllerMarket : MonoBehaviour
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

	public int maxCashNumber;

	public int speedTime;

	public int totalCash;

	public int font1;

	public int font2;

	public int font3;

	public int font4;

	public timeControllerMarket()
	{
		countDownAmount = 150f;
		playTimeEnabled = true;
		countDownEnabled = true;
	}

	public virtual void Start()
	{
	}

	/// <summary>
	/// Takes the place chosen by type from (int)playTime by stripping the ones digit and dividing
	/// by that place's power of ten. It then scales the texture to one cell and offsets it to that
	/// digit. For 80 and "font2", tens is 8 and the offset is (0.8, 0).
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
		// Read every frame, so the display follows any value other code saves under this key; a
		// missing key reads as 0.
		totalCash = PlayerPrefs.GetInt("totalPlayerCash");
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
		// Places light from the ones upward as the total reaches 0, 10, 100 and so on. A total of
		// 2500 shows four digits and hides font5 to font8, and a negative total hides every place.
		if (totalCash >= 0)
		{
			aniFont1.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			aniFont1.GetComponent<Renderer>().enabled = false;
		}
		if (totalCash >= 10)
		{
			aniFont2.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			aniFont2.GetComponent<Renderer>().enabled = false;
		}
		if (totalCash >= 100)
		{
			aniFont3.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			aniFont3.GetComponent<Renderer>().enabled = false;
		}
		if (totalCash >= 1000)
		{
			aniFont4.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			aniFont4.GetComponent<Renderer>().enabled = false;
		}
		if (totalCash >= 10000)
		{
			aniFont5.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			aniFont5.GetComponent<Renderer>().enabled = false;
		}
		if (totalCash >= 100000)
		{
			aniFont6.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			aniFont6.GetComponent<Renderer>().enabled = false;
		}
		if (totalCash >= 1000000)
		{
			aniFont7.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			aniFont7.GetComponent<Renderer>().enabled = false;
		}
		if (totalCash >= 10000000)
		{
			aniFont8.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			aniFont8.GetComponent<Renderer>().enabled = false;
		}
		// Both flags start true and nothing in this class clears them, so the copy happens every
		// frame unless they are changed from outside.
		if (playTimeEnabled && countDownEnabled)
		{
			playTime = totalCash;
		}
	}
}
