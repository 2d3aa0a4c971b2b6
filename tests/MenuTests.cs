using UnityEngine;
using Xunit;

public class MenuTests : Session
{
	[Theory]
	[InlineData("menuPlay", "playScene")]
	[InlineData("menuSettings", "setting")]
	[InlineData("menuScore", "highscore")]
	[InlineData("moregames", "moregames")]
	public void MenuButtonsShowTheLoaderAndLoadTheirScreenAfterASecond(string button, string level)
	{
		Run("pref newGame 1", "load mainmenu");
		string said = Run("tap " + button, "tap menuScore", "wait 0.9");
		Assert.True(Active("loader"));
		Assert.DoesNotContain("loaded", said);
		Assert.Equal(button == "moregames", said.Contains("ShowInterstitialAd"));
		Assert.Equal(button == "menuPlay" ? 0 : 1, PlayerPrefs.GetInt("newGame"));
		Assert.StartsWith("loaded " + level + "\n", Run("wait 0.2"));
	}
}
