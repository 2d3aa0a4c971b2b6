/*
 * Checks the menu sound settings, game over, ending and cash scenes by seeding PlayerPrefs with
 * pref commands, loading a scene, tapping named objects and waiting. Scene changes show up as the
 * "loaded ..." text that Run returns. The continue and back tests expect nothing to be printed
 * within 2.9 s of tapping. After that the loader object is active, and the load text appears only
 * after further waiting. Digit displays are read through each digit renderer's enabled flag and
 * texture offset.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SecondGameTests : Session
{
	[Fact]
	public void SoundSettingsToggleWithTheirCrossesAndGoBackAfterThreeSeconds()
	{
		// The prefs are music on and sound off, and the sound screen's crosses and on/off labels
		// must mirror them.
		Run("pref music 1", "pref sound 0", "pref firstTime 1", "load mainmenu", "load sound", "wait 0.02");
		Assert.False(Active("crossOnMusic"));
		Assert.True(Active("crossOnSound") && Active("SoundOff") && Active("MusicOn"));
		Run("tap musicButton", "wait 0.02");
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
		Assert.True(Active("crossOnMusic") && Active("MusicOff"));
		// Turning music off leaves no object tagged menuMusic, and turning it back on must create
		// a playing MenuMusic(Clone).
		Assert.Empty(GameObject.FindGameObjectsWithTag("menuMusic"));
		Run("tap musicButton", "wait 0.02");
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.True(Get<AudioSource>("MenuMusic(Clone)").isPlaying);
		Run("tap soundButton");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.False(Active("crossOnSound"));
		Assert.True(Active("SoundOn"));
		Assert.Equal("", Run("tap backButtonSetting", "wait 2.9", "tap backButtonSetting"));
		Assert.True(Active("loader"));
		Assert.Equal("loaded MenuScene\n", Run("wait 0.2", "wait 3.2"));
	}

	[Theory]
	[InlineData(0, "Levels")]
	[InlineData(888, "TheEnd")]
	public void GameOverContinuesAfterThreeSecondsToLevelsOrTheEnd(int endGame, string level)
	{
		Run("pref EndGame " + endGame, "load gameover");
		// Touches the continue object's screen point twice directly through Host and steps one
		// frame; this must not activate the loader, whereas the tap commands below do.
		Vector3 point = Camera.main.WorldToScreenPoint(Get<Transform>("continue").position);
		Host.Touch(new Vector2(point.x, point.y));
		Host.Touch(new Vector2(point.x, point.y));
		Host.Step(Program.Frame);
		Assert.False(Active("loader"));
		Assert.Equal("", Run("tap continue", "wait 2.9", "tap continue"));
		Assert.True(Active("loader"));
		// An EndGame pref of 888 sends continue to TheEnd, and 0 sends it to Levels.
		Assert.Equal("loaded " + level + "\n", Run("wait 0.2", "wait 3.2"));
	}

	[Fact]
	public void TheEndShowsItsButtonAfterTenSeconds()
	{
		Run("load TheEnd", "wait 9.9", "tap continue");
		GameObject back = Host.Objects().First(go => go.name == "theEndbackButton");
		// Before ten seconds the back button is neither clickable nor visible, and tapping
		// continue activates no loader.
		Assert.False(back.collider.enabled || back.renderer.enabled || Active("loader"));
		Run("wait 0.2");
		Assert.True(back.collider.enabled && back.renderer.enabled);
		Assert.Equal("", Run("tap continue", "wait 0.9"));
		Assert.True(Active("loader"));
		Assert.Equal("loaded Levels\n", Run("wait 0.2"));
		// The TheEnd load text is removed, so only the Finish tap's MenuScene load is compared.
		Assert.Equal("loaded MenuScene\n", Run("load TheEnd", "wait 0.02", "tap Finish").Replace("loaded TheEnd\n", ""));
	}

	/// <summary>
	/// Digits are the objects name1 to name8. The first offsets.Length must be enabled with the
	/// given texture x offsets, and the rest disabled. Offsets start at the lowest digit and are a
	/// tenth of its value, so 4321 gives 0.1, 0.2, 0.3, 0.4.
	/// </summary>
	static void AssertDigits(string name, params float[] offsets)
	{
		for (int i = 1; i <= 8; i++)
		{
			Renderer digit = Get<Renderer>(name + i);
			Assert.Equal(i <= offsets.Length, digit.enabled);
			if (i <= offsets.Length)
				Assert.Equal(offsets[i - 1], digit.material.mainTextureOffset.x, 0.0001f);
		}
	}

	[Fact]
	public void CashShowsAsDigitSprites()
	{
		Run("load cash", "set Player cash 4321", "wait 0.04");
		AssertDigits("cashDigit", 0.1f, 0.2f, 0.3f, 0.4f);
		Run("set Player cash 56", "wait 0.04");
		AssertDigits("cashDigit", 0.6f, 0.5f);
	}

	[Theory]
	[InlineData(12345, 250)]
	[InlineData(0, 0)]
	public void CashCountsUpFasterAsDigitsAppearAndHoldsTheSavedValue(int cash, int bonus)
	{
		if (cash > 0)
			Run("pref PlayerCash " + cash, "pref PlayerCashBonus " + bonus);
		Run("load cash", "wait 0.5");
		timeController counter = Get<timeController>("timeController");
		// Half a second after loading, a saved 12345 has counted up to about 50, while with no
		// saved cash the counter stays at 0.
		Assert.Equal(cash > 0 ? 50 : 0, counter.playTime, 2f);
		var speeds = new HashSet<int>();
		// 500 steps of 0.02 s give the count ten seconds to finish, and every speed seen along the
		// way is collected.
		for (int i = 0; i < 500; i++)
		{
			Run("wait 0.02");
			speeds.Add(counter.speedTime);
		}
		Assert.Equal(cash, counter.playTime);
		Assert.Equal(bonus, Get<timeControllerBonus>("timeControllerBonus").playTime);
		if (cash > 0)
		{
			// Exactly these four speeds must have been seen.
			Assert.Equal(new[] { 100, 300, 1000, 2500 }, speeds.OrderBy(s => s));
			AssertDigits("timeDigit", 0.5f, 0.4f, 0.3f, 0.2f, 0.1f);
			// A bonus of 250 reads from its lowest digit as 0, 5, 2.
			AssertDigits("bonusDigit", 0, 0.5f, 0.2f);
		}
	}

	[Fact]
	public void MarketShowsTheTotalCashAndFollowsIt()
	{
		Run("pref totalPlayerCash 305", "load cash", "wait 0.04");
		AssertDigits("marketDigit", 0.5f, 0, 0.3f);
		// A pref changed while the scene runs is picked up within 0.04 s, shrinking the display to
		// one digit.
		Run("pref totalPlayerCash 7", "wait 0.04");
		AssertDigits("marketDigit", 0.7f);
	}
}
