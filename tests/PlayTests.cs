/*
 * xUnit tests of the play scene. They step time mostly in 0.02-second waits, read and set game
 * fields directly (damage in smasher.hp, gameOver, the spawner's waveEnabled, the helicopter's
 * stopTemp), and loop until a state changes, with a cap on iterations so a broken game fails
 * instead of hanging. They cover wave timing and ant speed, tapping ants, damage that ends the
 * game, pause, retry and exit, helicopter rescues and the rescued-count prefs, ant routes and
 * attacks, soldiers, and music and sound that follow the prefs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class PlayTests : Session
{
	static smasher Smasher() { return Get<smasher>("smasher"); }

	static GameObject[] Ants() { return GameObject.FindGameObjectsWithTag("ant"); }

	/// <summary>Lets the first burst of ants come, stops more, and waits until they end the game.</summary>
	void PlayToGameOver()
	{
		// At 8.5 s the first wave is out. Disabling SpawnAnt1 stops new ants, and a damage of 99
		// leaves the attacking ants only a little to do to end the game.
		Run("load playScene", "wait 8.5", "set SpawnAnt1 enabled false", "set smasher hp 99");
		// The cap of 1000 waits allows up to 20 s of game time.
		for (int i = 0; i < 1000 && Smasher().gameOver == 0; i++)
			Run("wait 0.02");
		Assert.Equal(1, Smasher().gameOver);
	}

	[Fact]
	public void WavesComeAfterSixSecondsAtDistinctPointsAndAdvanceOnceTheFieldIsClear()
	{
		Run("load playScene", "wait 5.9");
		Assert.Empty(Ants());
		Run("wait 0.4");
		// By 6.3 s the first three ants stand at three different positions.
		Assert.Equal(3, Ants().Select(ant => ant.transform.position).Distinct().Count());
		Assert.Equal(1f, Get<speedMgr>("speedMgr").speedAnt);
		var seen = new HashSet<GameObject>();
		spawnPositionOne spawner = Get<spawnPositionOne>("SpawnAnt1");
		// Each loop taps a live ant if one still has its collider enabled, otherwise it waits a
		// frame; the loop ends once the spawner leaves wave 1.
		for (int i = 0; i < 2000 && spawner.waveEnabled == 1; i++)
		{
			seen.UnionWith(Ants());
			Run(Ants().Any(ant => ant.collider.enabled) ? "tap ant" : "wait 0.02");
		}
		// The first wave brings 15 ants in all.
		Assert.Equal(15, seen.Count);
		Assert.Equal(2, spawner.waveEnabled);
		Run("wait 0.02");
		// One frame after the wave advances, ant speed rises from 1 to 1.2.
		Assert.Equal(1.2f, Get<speedMgr>("speedMgr").speedAnt);
		// All ants were tapped before any reached the fortress, so damage stays 0.
		Assert.Equal(0f, Smasher().hp);
	}

	[Fact]
	public void TappingAnAntKillsItAndDamagePastAHundredEndsTheGame()
	{
		Run("pref sound 1", "load playScene", "wait 8.5", "set SpawnAnt1 enabled false");
		GameObject ant = Ants()[0];
		Run("tap ant", "wait 0.02");
		// A tapped ant loses its collider at once, so it can't be tapped again while it dies.
		Assert.False(ant.collider.enabled);
		Assert.Equal("fireant_death", Host.Playing(ant.transform.Find("Fire Ant FBX").GetComponent<Animation>()));
		Assert.Contains(Host.Objects(), go => go.name == "spiderDeath(Clone)");
		Run("wait 1");
		// The ant's bool conversion is false, so it is destroyed within a second of the tap.
		Assert.False(ant);
		Run("set smasher hp 42.7", "wait 0.02");
		// 42.7 shows as 42%, so the label drops the fraction rather than rounding it.
		Assert.Equal("42%", Get<TextMesh>("HpText").text);
		Run("set smasher hp 99");
		for (int i = 0; i < 1000 && Smasher().hp < 100; i++)
			Run("wait 0.02");
		Run("wait 1.9");
		// 1.9 s after damage reaches 100 the game is not yet over, but the explosion is already
		// sounding.
		Assert.Equal(0, Smasher().gameOver);
		Assert.True(Get<AudioSource>("explosion(Clone)").isPlaying);
		Run("wait 0.2");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Active("gameOverMsg") && Active("tryAgain") && Active("exitGame"));
		Assert.Equal("100%", Get<TextMesh>("HpText").text);
		// Taps are ignored once the game is over, so the ant keeps its collider.
		Run("tap ant");
		Assert.True(Ants()[0].collider.enabled);
	}

	[Fact]
	public void AfterGameOverShareRetryOrExit()
	{
		Run("pref sound 0", "pref newGame 1", "pref CURRENTcitizenSaved 10");
		PlayToGameOver();
		Run("tap pauseButton");
		// Pausing after game over shows no resume button.
		Assert.False(Active("resumeButton"));
		// The share text uses the current count of 10 set above.
		Assert.Contains("PostStoryWithFeedDialog(, I have just rescued 10 citizens.", Run("tap fbShare"));
		Assert.Equal("loaded playScene", Run("tap tryAgain").Trim());
		Assert.Equal(1f, Time.timeScale);
		Run("wait 0.02");
		// After a retry, the current count is back to 0.
		Assert.Equal(0, PlayerPrefs.GetInt("CURRENTcitizenSaved"));
		PlayToGameOver();
		string said = Run("tap exitGame");
		Assert.Contains("ShowInterstitialAd", said);
		Assert.EndsWith("loaded mainmenu\n", said);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void PauseFreezesTheFieldUntilResumedOrQuit()
	{
		Run("load playScene", "wait 8.5");
		Transform ant = Ants()[0].transform;
		Run("tap pauseButton");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Active("resumeButton") && Active("quitPlayButton"));
		Vector3 held = ant.position;
		// While paused, the ant does not move and a tap does not kill it.
		Run("wait 1", "tap ant");
		Assert.Equal(held, ant.position);
		Assert.True(ant.collider.enabled);
		Run("tap resumeButton", "wait 0.1");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Active("resumeButton"));
		Assert.NotEqual(held, ant.position);
		Run("tap pauseButton");
		Assert.Equal("loaded mainmenu", Run("tap quitPlayButton").Trim());
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void HelicopterLandsEveryRoundAndAddsTenRescuedEachTime()
	{
		// Play starts through the menu button, so the newGame pref is handled before the
		// helicopter's first round.
		Run("pref TOTALcitizenSaved 100", "pref citizenSaved 15", "pref newGame 1", "pref CURRENTcitizenSaved 30",
			"load mainmenu", "tap menuPlay", "wait 1.1", "set SpawnAnt1 enabled false", "wait 29.7");
		helicopter heli = Get<helicopter>("helicopter");
		// After 29.7 s the helicopter still sits at its start point, with its sound off.
		Assert.Equal(-15.99852f, heli.transform.position.x);
		Assert.False(heli.GetComponent<AudioSource>().isPlaying);
		var soldiers = new HashSet<GameObject>();
		var landings = new List<float>();
		bool aboard = false;
		float start = Time.time - 29.7f;
		// 3300 waits of 0.02 s give 66 s beyond the first 29.7 s, so the run reaches 95.7 s, past
		// the second landing expected at 80 s.
		for (int frame = 0; frame < 3300; frame++)
		{
			// stopped is read before the wait, so a landing is counted only on the frame the
			// helicopter enters the stopped state.
			bool stopped = heli.stopTemp == 1 && heli.waveOneEnabled == 1;
			Run("wait 0.02");
			soldiers.UnionWith(Host.Objects().Where(go => go.name == "soldierSprint(Clone)"));
			aboard |= heli.aboard.renderer.enabled;
			if (!stopped && heli.stopTemp == 1 && heli.waveOneEnabled == 1)
				landings.Add(Time.time - start);
		}
		// 30 s still, 3.5 s to heliStop, 15 s there, 13 s on past x 17, 15 s waiting, 3.5 s back.
		Assert.Equal(2, landings.Count);
		Assert.Equal(33.5f, landings[0], 0.1f);
		Assert.Equal(33.5f + 46.5f, landings[1], 0.1f);
		// Ten soldiers per landing over two landings gives 20.
		Assert.Equal(20, soldiers.Count);
		Assert.True(aboard);
		// Every soldier object counts as false, so all have been destroyed by the end.
		Assert.DoesNotContain(soldiers, soldier => soldier);
		// The current count started at 30 yet ends at 20, two landings of 10 from zero. The total
		// goes from 100 to 120, and the best per game rises from 15 to 20.
		Assert.Equal(20, PlayerPrefs.GetInt("CURRENTcitizenSaved"));
		Assert.Equal(120, PlayerPrefs.GetInt("TOTALcitizenSaved"));
		Assert.Equal(20, PlayerPrefs.GetInt("citizenSaved"));
		Assert.Equal("20 rescued", Get<TextMesh>("SavedText").text);
		// Loading the play scene directly keeps the current count. The one landing within 47 s
		// adds 10 to each pref.
		Run("load playScene", "set SpawnAnt1 enabled false", "wait 47");
		Assert.Equal(30, PlayerPrefs.GetInt("CURRENTcitizenSaved"));
		Assert.Equal(130, PlayerPrefs.GetInt("TOTALcitizenSaved"));
		Assert.Equal(30, PlayerPrefs.GetInt("citizenSaved"));
	}

	/// <summary>
	/// Reads the first public field whose name starts with prefix, or gives -1 if there is none.
	/// Ant scripts differ by route, so only name prefixes are matched.
	/// </summary>
	static int Flag(Component ant, string prefix)
	{
		FieldInfo f = ant.GetType().GetFields().FirstOrDefault(x => x.Name.StartsWith(prefix));
		return f == null ? -1 : (int)f.GetValue(ant);
	}

	[Fact]
	public void AntsFollowTheirRoutesAndAttackTheFortress()
	{
		Run("load playScene", "wait 6.1", "set SpawnAnt1 enabled false");
		var early = GameObject.FindGameObjectsWithTag("ant");
		spawnPositionOne spawner = Get<spawnPositionOne>("SpawnAnt1");
		// Calls the spawner for each route index from 1 to 12 directly, adding one ant per call on
		// top of the early wave.
		for (int i = 1; i <= 12; i++)
			spawner.antSpawnMgr(i);
		// The first MonoBehaviour on each new ant is taken as its script, whose fields Flag reads.
		var ants = GameObject.FindGameObjectsWithTag("ant").Except(early).Select(go => go.GetComponents<MonoBehaviour>()[0]).ToList();
		Assert.Equal(12, ants.Count);
		var waypointLeg = new HashSet<Component>();
		// 700 waits of 0.02 s give 14 s for every ant to reach the fortress.
		for (int frame = 0; frame < 700; frame++)
		{
			Run("wait 0.02");
			foreach (Component ant in ants)
				if (Flag(ant, "moveToLocation") == 1 && Flag(ant, "moveToBase") == 0)
					waypointLeg.Add(ant);
		}
		foreach (Component ant in ants)
		{
			Assert.True(Flag(ant, "attackBase") == 1, ant.GetType().Name + " at " + ant.transform.position);
			Assert.Equal("fireant_attack", Host.Playing(ant.transform.Find("Fire Ant FBX").GetComponent<Animation>()));
		}
		// Eight of the twelve routes pass through a waypoint before heading for the base.
		Assert.Equal(8, waypointLeg.Count);
		Assert.True(Get<smasher>("smasher").hp > 0);
		// Disabling the colliders alone is enough to start each ant's death, so twelve death
		// effects appear within 0.1 s.
		foreach (Component ant in ants)
			ant.collider.enabled = false;
		Run("wait 0.1");
		Assert.Equal(12, Host.Objects().Count(go => go.name == "spiderDeath(Clone)"));
	}

	[Fact]
	public void SoldiersRunToTheFortressAndAreGoneThere()
	{
		Run("load playScene", "wait 3");
		Assert.Equal("soldierRun", Host.Playing(Get<Animation>("preSolider")));
		Assert.Equal("soldierSprint", Host.Playing(Get<Animation>("preSoliderSprint")));
		// At 3 s the walking soldier is near z 2 and the sprinting one near x 2.5; by 5 s both are
		// gone.
		Assert.Equal(2f, Get<Transform>("preSolider").position.z, 0.05f);
		Assert.Equal(2.5f, Get<Transform>("preSoliderSprint").position.x, 0.05f);
		Run("wait 2");
		Assert.DoesNotContain(Host.Objects(), go => go.name.StartsWith("preSolider"));
	}

	[Fact]
	public void PlayMusicReplacesTheMenuMusicAndStopsAtGameOver()
	{
		Run("load mainmenu", "wait 0.02", "load playScene", "wait 0.02");
		Assert.Empty(GameObject.FindGameObjectsWithTag("menuMusic"));
		AudioSource music = Get<AudioSource>("Player");
		Assert.Equal("gameMusic", music.clip.name);
		Assert.True(music.isPlaying);
		// Setting gameOver on Player stops the game music within one frame.
		Run("set Player gameOver 1", "wait 0.02");
		Assert.False(music.isPlaying);
		Run("pref music 0", "load playScene", "wait 0.02");
		Assert.False(Get<AudioSource>("Player").isPlaying);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(0)]
	public void LoomAndExplosionSoundOnlyWithSoundOn(int sound)
	{
		// Setting damage to 100 sets off the explosion. The waits after it let several frames pass
		// at that value.
		Run("pref sound " + sound, "load playScene", "wait 0.02", "set smasher hp 100", "wait 0.04");
		Assert.Equal(sound == 1, Get<AudioSource>("theLoomSound").isPlaying);
		Assert.Equal(sound == 1, Get<AudioSource>("explosion(Clone)").isPlaying);
		Assert.Equal(sound == 1, Get<AudioSource>("smasher").isPlaying);
		// once ends at 0 when sound is on and at 1 when it is off.
		Assert.Equal(1 - sound, Get<soundBoom>("explosion(Clone)").once);
		// Although damage stays at 100 for several frames, only one explosion is made.
		Assert.Single(Host.Objects(), go => go.name == "explosion(Clone)");
	}
}
