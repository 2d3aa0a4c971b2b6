/*
 * xUnit tests that drive the menu scenes with Run commands (load, tap, wait, pref, screen) and
 * check the text Run returns, which objects are active, and PlayerPrefs values. They cover the
 * menu buttons and the loader's one-second delay, the exit and rate prompts, the social share
 * calls, first-launch prefs and aspect-ratio scaling, menu music that must persist as a single
 * copy across menus, the settings toggles, the high-score screen and the more-games screen.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Session
{
	/// <summary>
	/// Each row pairs a menu button with the level it must load.
	/// </summary>
	[Theory]
	[InlineData("menuPlay", "playScene")]
	[InlineData("menuSettings", "setting")]
	[InlineData("menuScore", "highscore")]
	[InlineData("moregames", "moregames")]
	public void MenuButtonsShowTheLoaderAndLoadTheirScreenAfterASecond(string button, string level)
	{
		Run("pref newGame 1", "load mainmenu");
		// menuScore is tapped while the first button's load is still pending. The final check
		// expects the first button's level, so a second tap must not change where the loader goes.
		string said = Run("tap " + button, "tap menuScore", "wait 0.9");
		Assert.True(Active("loader"));
		Assert.DoesNotContain("loaded", said);
		Assert.Equal(button == "moregames", said.Contains("ShowInterstitialAd"));
		// newGame was set to 1 beforehand; of these buttons, only menuPlay resets it to 0.
		Assert.Equal(button == "menuPlay" ? 0 : 1, PlayerPrefs.GetInt("newGame"));
		// The load falls between 0.9 s and 0.9 + 0.2 = 1.1 s after the tap, so it appears only in
		// this second output.
		Assert.StartsWith("loaded " + level + "\n", Run("wait 0.2"));
	}
}

public class MenuPromptTests : Session
{
	[Fact]
	public void ExitAndRatePromptsLeadToTheStoreOrToQuitting()
	{
		Run("load mainmenu", "wait 0.02");
		// Before any prompt is open, the yes button is not active, so the tap finds nothing to
		// press.
		Assert.Contains("no active object yes", Run("tap yes"));
		Assert.Contains("ShowInterstitialAd", Run("tap exitApps"));
		Assert.True(Active("questionExit"));
		// Answering no prints nothing, closes the exit question and opens the rate question.
		Assert.Equal("", Run("tap no"));
		Assert.False(Active("questionExit"));
		Assert.True(Active("questionRate"));
		Run("tap exitApps");
		// After exitApps reopens the exit question, yes opens the game's own store page.
		Assert.Contains("OpenURL http://play.google.com/store/apps/details?id=com.example.rescuegame", Run("tap yes"));
		Assert.False(Active("questionExit"));
		Assert.Contains("id=com.example.othergame", Run("tap rateNow"));
		Assert.Contains("id=com.example.othergame", Run("tap rate"));
		Run("pref music 0", "pref sound 0");
		// With music and sound both off, later prints only Quit, and the next checks show both
		// prefs were written back to 1.
		Assert.Equal("Quit", Run("tap later").Trim());
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
	}

	[Fact]
	public void FacebookInvitesFromTheMenuAndPostsFromTheScoreScreen()
	{
		Assert.Contains("FacebookSNS.InviteFriends(, Invite Friends,", Run("load mainmenu", "tap fbInvite"));
		Run("pref citizenSaved 40", "pref TOTALcitizenSaved 120");
		string opened = Run("load highscore", "wait 0.02");
		// On opening the score screen, the best score is posted before the login call.
		Assert.True(opened.IndexOf("PostScore(40)") < opened.IndexOf("Login()"));
		Assert.Contains("ShowLeaderboard(50)", Run("tap board"));
		string story = Run("tap fbShare");
		// The story text uses the total (120) and the highest per game (40) from the prefs.
		Assert.Contains("PostStoryWithFeedDialog(, I have already rescued 120 citizens.", story);
		Assert.Contains("My highest record per game: 40 citizens rescued.", story);
		Assert.Contains("FacebookSNS.Logout()", Run("tap backButton"));
	}

	/// <summary>
	/// Each row gives the screen size, the platform's x scale in the menu, score, settings and play
	/// scenes, and the x positions of the back button and loader in the sound scene. The scale
	/// grows with width/height: 1.6 gives 21.06 and 1.78 gives 23.45. Equality is exact, so any
	/// change to the scaling arithmetic needs new values.
	/// </summary>
	[Theory]
	[InlineData(1280, 720, 23.45243f, 23.17479f, 23.17834f, 27.02451f, -9.097088f, -1.116576f)]
	[InlineData(1024, 600, 22.85918f, 22.30475f, 22.30918f, 26.3489f, -9.097088f, -1.116576f)]
	[InlineData(800, 480, 22.24231f, 21.88275f, 21.97208f, 25.57697f, -8.86307f, -1.116269f)]
	[InlineData(1280, 800, 21.06195f, 21.06195f, 21.06767f, 24.56774f, -8.52966f, -1.375573f)]
	public void FirstLaunchTurnsSoundOnAndScreensFitTheAspectRatio(int width, int height, float menu, float score, float setting, float play, float back, float loader)
	{
		Run("screen " + width + " " + height, "load mainmenu", "wait 0.02");
		// A first launch writes exactly these three prefs, each set to 1.
		Assert.Equal("firstTime = 1\nmusic = 1\nsound = 1\n", Run("prefs"));
		Assert.Equal(menu, Get<Transform>("platform").localScale.x);
		Run("load highscore", "wait 0.02");
		Assert.Equal(score, Get<Transform>("platform").localScale.x);
		Run("load setting", "wait 0.02");
		Assert.Equal(setting, Get<Transform>("platform").localScale.x);
		Run("load playScene", "wait 0.02");
		Assert.Equal(play, Get<Transform>("platform").localScale.x);
		Run("load sound", "wait 0.02");
		Assert.Equal(back, Get<Transform>("backButtonSetting").position.x);
		Assert.Equal(loader, Get<Transform>("loader").position.x);
	}
}

public class MenuMusicTests : Session
{
	static GameObject[] Music() { return GameObject.FindGameObjectsWithTag("menuMusic"); }

	[Fact]
	public void MenuMusicPlaysOnceAcrossMenusAndStopsForPlayOrWhenOff()
	{
		Run("load mainmenu", "wait 0.02");
		AudioSource music = Music()[0].GetComponent<AudioSource>();
		Assert.True(music.isPlaying);
		Assert.Equal(0.3f, music.volume);
		// After a round trip through settings, the same single music object remains, with no
		// second copy.
		Run("tap menuSettings", "wait 1.1", "load mainmenu", "wait 0.02");
		Assert.Equal(new[] { music.gameObject }, Music());
		Assert.True(music.isPlaying);
		Run("load playScene", "wait 0.04");
		Assert.Empty(Music());
		Run("pref music 0", "load mainmenu", "wait 0.04");
		Assert.Empty(Music());
		Run("pref music 1", "load mainmenu", "wait 0.02");
		Assert.True(Music()[0].GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void SettingsToggleMusicAndSoundAndGoBack()
	{
		// Turning music off in settings removes the menu music object at once.
		Run("load mainmenu", "tap menuSettings", "wait 1.1", "tap music", "wait 0.02");
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
		Assert.False(Active("MusicOn"));
		Assert.True(Active("MusicOff"));
		Assert.Empty(Music());
		Run("tap music", "wait 0.02");
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.True(Active("MusicOn"));
		Assert.True(Get<AudioSource>("MenuMusic(Clone)").isPlaying);
		// The sound toggle takes effect without a wait.
		Run("tap sound");
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.True(Active("SoundOff"));
		Run("tap sound");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.True(Active("SoundOn"));
		Assert.Equal("loaded mainmenu", Run("tap backButton").Trim());
	}
}

public class ScreenTests : Session
{
	[Fact]
	public void HighScoresShowTheSavedRecordsAndGoBack()
	{
		Run("pref citizenSaved 40", "pref TOTALcitizenSaved 120", "load highscore", "wait 0.02");
		Assert.Equal("120", Get<TextMesh>("TotalText").text);
		Assert.Equal("40", Get<TextMesh>("HighestText").text);
		Assert.EndsWith("loaded mainmenu\n", Run("tap backButton"));
	}

	[Fact]
	public void MoreGamesShowsOneGameAndOpensEachStorePage()
	{
		Run("load moregames", "wait 0.02");
		// Of the four game slots, only gameFour is shown.
		Assert.False(Active("gameOne") || Active("gameTwo") || Active("gameThree"));
		Assert.True(Active("gameFour"));
		// All six store buttons open the same store page.
		foreach (string store in new[] { "lwds", "brs", "beach", "orcs", "tank", "demon" })
			Assert.Equal("OpenURL http://play.google.com/store/apps/details?id=com.example.moregame", Run("tap " + store).Trim());
		Assert.Equal("loaded mainmenu", Run("tap backButton").Trim());
	}
}
