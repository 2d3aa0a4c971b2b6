/*
 * Shows the player's current cash on up to eight digit quads, each textured from a ten-cell
 * horizontal strip of digit glyphs. Start caches the object named "Player". Every Update reads
 * cash from its Game2_Player component and points each assigned quad at the matching digit of
 * playTime through aniSprite. It then hides leading-zero places and copies cash into playTime
 * last, so the digits drawn in a frame show the cash read on the frame before.
 */
using System;
using UnityEngine;

[Serializable]
public class CashFontDisplay : MonoBehaviour
{
	/// <summary>
	/// Set once in Start and used every Update, so an object named "Player" with a Game2_Player
	/// component must exist when Start runs.
	/// </summary>
	private Transform player;

	public GameObject aniFont1;

	public GameObject aniFont2;

	public GameObject aniFont3;

	public GameObject aniFont4;

	public GameObject aniFont5;

	public GameObject aniFont6;

	public GameObject aniFont7;

	public GameObject aniFont8;

	public float playTime;

	public bool playTimeEnabled;

	public bool countDownEnabled;

	public int maxCashNumberPlayScene;

	public int font1;

	public int font2;

	public int font3;

	public int font4;

	public CashFontDisplay()
	{
		playTimeEnabled = true;
		countDownEnabled = true;
	}

	public virtual void Start()
	{
		player = GameObject.Find("Player").transform;
	}

	/// <summary>
	/// Picks one decimal digit of the truncated playTime, chosen by the tag "font1" (ones) through
	/// "font8" (ten millions). It then shifts the material to that cell of a columnSize by rowSize
	/// sheet. Each digit comes from removing the ones and dividing by a power of ten: for 4527,
	/// ones is 7, tens is 452 % 10 = 2, hundreds 5 and thousands 4. A tag matching none of the
	/// eight leaves frame as the whole number.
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
		// Rows are counted down from the top of the texture. With the 10 by 1 sheet Update passes,
		// digit 7 gives size (0.1, 1), column 7, row 0 and offset (0.7, 0).
		Vector2 offset = new Vector2((column + colFrameStart) * size.x, 1f - size.y - (row + rowFrameStart) * size.y);
		spriteObject.GetComponent<Renderer>().material.mainTextureOffset = offset;
		spriteObject.GetComponent<Renderer>().material.mainTextureScale = size;
	}

	public virtual void Update()
	{
		maxCashNumberPlayScene = player.GetComponent<Game2_Player>().cash;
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
		// Each place shows only once the value reaches its power of ten, so 345 lights font1 to
		// font3 and hides font4 to font8. The ones place is hidden only for a negative value.
		if (maxCashNumberPlayScene >= 0)
		{
			aniFont1.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			aniFont1.GetComponent<Renderer>().enabled = false;
		}
		if (maxCashNumberPlayScene >= 10)
		{
			aniFont2.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			aniFont2.GetComponent<Renderer>().enabled = false;
		}
		if (maxCashNumberPlayScene >= 100)
		{
			aniFont3.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			aniFont3.GetComponent<Renderer>().enabled = false;
		}
		if (maxCashNumberPlayScene >= 1000)
		{
			aniFont4.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			aniFont4.GetComponent<Renderer>().enabled = false;
		}
		if (maxCashNumberPlayScene >= 10000)
		{
			aniFont5.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			aniFont5.GetComponent<Renderer>().enabled = false;
		}
		if (maxCashNumberPlayScene >= 100000)
		{
			aniFont6.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			aniFont6.GetComponent<Renderer>().enabled = false;
		}
		if (maxCashNumberPlayScene >= 1000000)
		{
			aniFont7.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			aniFont7.GetComponent<Renderer>().enabled = false;
		}
		if (maxCashNumberPlayScene >= 10000000)
		{
			aniFont8.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			aniFont8.GetComponent<Renderer>().enabled = false;
		}
		if (playTimeEnabled && countDownEnabled)
		{
			playTime = maxCashNumberPlayScene;
		}
	}
}
