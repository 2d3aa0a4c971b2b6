/*
 * Fills the engine's empty scene for each level name. Register gives Host one builder per name,
 * and Engine.Step calls that builder right after it destroys the last level's objects, then
 * reports the load. The builders share a few helpers: Make gives every object a renderer, Button
 * adds a collider and uses one string as both name and tag, and Script puts an audio source beside
 * its script. Objects passed to Host.Prefab leave the scene and serve only as sources for copies,
 * so their scripts run only in those copies. Script fields are filled right after AddComponent,
 * and Awake and Start run only on the next frame, so both already see those fields set.
 */
using System;
using UnityEngine;

/// <summary>
/// Builds each scene from the game's real scripts, with the objects, names, tags, colliders, audio
/// sources and placeholder clips that the scripts look up. Menus are seen by a camera looking along
/// z; the play scene by a camera looking down on the field, where x runs right and z up the screen.
/// MenuScene and Levels have no builder: loading them only records the name.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Keys are matched case-sensitively and are the names passed to Application.LoadLevel.
	/// Registering a name again replaces its builder. A name with no builder still empties the
	/// scene and reports the load.
	/// </summary>
	public static void Register()
	{
		Host.Register("mainmenu", MainMenu);
		Host.Register("setting", Setting);
		Host.Register("highscore", HighScore);
		Host.Register("moregames", MoreGames);
		Host.Register("playScene", PlayScene);
		Host.Register("sound", Sound);
		Host.Register("gameover", GameOverScreen);
		Host.Register("TheEnd", TheEnd);
		Host.Register("cash", Cash);
		Host.Register("props", Props);
		Host.Register("fps", Fps);
	}

	/// <summary>
	/// The renderer lets Show report every made object as on or off. No collider is added, so
	/// Physics.Raycast skips these objects unless a caller adds one.
	/// </summary>
	static GameObject Make(string name, float x, float y, float z, string tag = "Untagged", GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.transform.position = new Vector3(x, y, z);
		go.AddComponent<Renderer>();
		if (parent != null)
			go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>A tappable object: tagged and named alike, with a collider.</summary>
	static GameObject Button(string tag, float x, float y, float z = 0, GameObject parent = null)
	{
		GameObject go = Make(tag, x, y, z, tag, parent);
		go.transform.localScale = new Vector3(1.8f, 0.8f, 0.8f);
		// Physics.Raycast only tests enabled colliders, so this collider is what lets a tap's ray
		// hit the button.
		go.AddComponent<Collider>();
		return go;
	}

	/// <summary>An object named after its script, with an audio source for the script's sounds.</summary>
	static T Script<T>(string name, float x = 0, float y = 0, float z = 0) where T : MonoBehaviour
	{
		// Unlike Make, this adds no renderer. Each script made this way gets its own audio source.
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		go.AddComponent<AudioSource>();
		return go.AddComponent<T>();
	}

	/// <summary>
	/// Each call makes a new clip, so two clips with the same name are still separate objects.
	/// </summary>
	static AudioClip Clip(string name) { return new AudioClip(name); }

	/// <summary>Sets a public field that several scripts share by name.</summary>
	static void Wire(object script, string field, object value) { script.GetType().GetField(field).SetValue(script, value); }

	static void MakeCamera(Vector3 position, Quaternion rotation)
	{
		GameObject go = new GameObject("Main Camera");
		// Camera.main is looked up by the MainCamera tag, and Tap needs that camera to turn a
		// world position into a screen point.
		go.tag = "MainCamera";
		go.transform.position = position;
		go.transform.rotation = rotation;
		go.AddComponent<Camera>();
	}

	/// <summary>
	/// With no rotation, a camera at z = -10 looks along +z at the menu objects, which mostly sit
	/// at z = 0, ten units ahead.
	/// </summary>
	static void MenuCamera() { MakeCamera(new Vector3(0, 0, -10), Quaternion.identity); }

	/// <summary>
	/// The main menu keeps this object in its scene; Setting and Sound pass it to Host.Prefab, so
	/// there it only serves as a template.
	/// </summary>
	static GameObject MenuMusic()
	{
		menuMusic music = Script<menuMusic>("MenuMusic");
		music.gameObject.tag = "menuMusic";
		music.menuMusicClip = Clip("menuMusic");
		return music.gameObject;
	}

	/// <summary>
	/// At z = 5 it stands behind the z = 0 buttons as the menu camera sees them.
	/// </summary>
	static GameObject Platform() { return Make("platform", 0, 0, 5); }

	static GameObject Text(string name, float x, float y, float z)
	{
		GameObject go = Make(name, x, y, z);
		go.AddComponent<TextMesh>();
		return go;
	}

	static void MainMenu()
	{
		MenuCamera();
		menuMgr menu = Script<menuMgr>("menuMgr");
		menu.audioMenu = Clip("menuClick");
		menu.platform = Platform();
		menu.loader = Make("loader", 0, -4, 0);
		Button("menuPlay", 0, 2);
		Button("menuSettings", 0, 0.5f);
		Button("menuScore", 0, -1);
		Button("moregames", 0, -2.5f);
		Button("fbInvite", -5, -4);
		Button("rate", 5, -4);
		Button("exitApps", 5, 4);
		menu.questionExit = Make("questionExit", -4, 2, 0);
		// As children of questionExit, yes and no are active in hierarchy only while it is, and
		// Tap ignores inactive objects.
		Button("yes", -5, 1, 0, menu.questionExit);
		Button("no", -3, 1, 0, menu.questionExit);
		menu.questionRate = Make("questionRate", 4, 2, 0);
		Button("rateNow", 3, 1, 0, menu.questionRate);
		Button("later", 5, 1, 0, menu.questionRate);
		MenuMusic();
	}

	static void Setting()
	{
		MenuCamera();
		settingMgr setting = Script<settingMgr>("settingMgr");
		setting.audioPause = Clip("click");
		setting.platform = Platform();
		setting.loader = Make("loader", 0, -4, 0);
		setting.MusicOn = Make("MusicOn", 0, 1, 0);
		setting.MusicOff = Make("MusicOff", 0, 1, 0);
		setting.SoundOn = Make("SoundOn", 0, -1, 0);
		setting.SoundOff = Make("SoundOff", 0, -1, 0);
		// Taken out of the scene, this music object's script never runs here; the setting script
		// only holds it.
		setting.menuMusicGameObject = Host.Prefab(MenuMusic());
		Button("backButton", -6, 4);
		Button("music", -3, 1);
		Button("sound", -3, -1);
	}

	static void HighScore()
	{
		MenuCamera();
		scoreMgr score = Script<scoreMgr>("scoreMgr");
		score.audioPause = Clip("click");
		score.audioFB = Clip("share");
		score.platform = Platform();
		score.loader = Make("loader", 0, -4, 0);
		score.TotalTextMesh = Text("TotalText", 0, 2, 0);
		score.HighestTextMesh = Text("HighestText", 0, 1, 0);
		Button("backButton", -6, 4);
		Button("board", -2, -2);
		Button("fbShare", 2, -2);
	}

	static void MoreGames()
	{
		MenuCamera();
		moregamesscript more = Script<moregamesscript>("moregamesscript");
		more.audioMG = Clip("click");
		more.gameOne = Make("gameOne", -4.5f, 2, 0);
		more.gameTwo = Make("gameTwo", -1.5f, 2, 0);
		more.gameThree = Make("gameThree", 1.5f, 2, 0);
		more.gameFour = Make("gameFour", 4.5f, 2, 0);
		Button("backButton", -6, 4);
		string[] stores = { "lwds", "brs", "beach", "orcs", "tank", "demon" };
		// The store buttons land at x = -5, -3, -1, 1, 3 and 5; for example, i = 2 gives -5 + 2·2
		// = -1.
		for (int i = 0; i < stores.Length; i++)
			Button(stores[i], -5 + 2 * i, -1);
	}

	static void Sound()
	{
		MenuCamera();
		soundMgr sound = Script<soundMgr>("soundMgr");
		sound.settingButtonSound = Clip("click");
		sound.backSettingButtonSound = Clip("back");
		sound.loader = Make("loader", 0, -4, 0);
		sound.crossOnMusic = Make("crossOnMusic", 0, 1, 0);
		sound.crossOnSound = Make("crossOnSound", 0, -1, 0);
		sound.MusicOn = Make("MusicOn", 2, 1, 0);
		sound.MusicOff = Make("MusicOff", 2, 1, 0);
		sound.SoundOn = Make("SoundOn", 2, -1, 0);
		sound.SoundOff = Make("SoundOff", 2, -1, 0);
		sound.menuMusicGameObject = Host.Prefab(MenuMusic());
		sound.backButtonSetting = Button("backButtonSetting", -6, 4);
		Button("musicButton", -3, 1);
		Button("soundButton", -3, -1);
	}

	static void GameOverScreen()
	{
		MenuCamera();
		gameOver over = Script<gameOver>("gameOver");
		over.continueButtonSound = Clip("continue");
		over.loader = Make("loader", 0, -4, 0);
		over.continueButton = Button("continue", 0, -2);
	}

	static void TheEnd()
	{
		MenuCamera();
		GameObject back = Button("continue", 0, -2);
		// The rename keeps the tag continue, so Tap still matches it by tag, while Find and Show
		// reach it by the name theEndbackButton.
		back.name = "theEndbackButton";
		// Button adds no audio source, unlike Script, so one is added here by hand.
		back.AddComponent<AudioSource>();
		theEndbackButton end = back.AddComponent<theEndbackButton>();
		end.continueButtonSound = Clip("continue");
		end.loader = Make("loader", 0, -4, 0);
		Script<backSCript>("backSCript");
		Button("Finish", -5, 3);
	}

	/// <summary>Eight digit objects, lowest first, wired to aniFont1 to aniFont8.</summary>
	static void Digits(MonoBehaviour script, string name, float y)
	{
		// x = 8 - i puts aniFont1 at x = 7 and aniFont8 at x = 0, so the lowest digit is
		// rightmost.
		for (int i = 1; i <= 8; i++)
			Wire(script, "aniFont" + i, Make(name + i, 8 - i, y, 0));
	}

	static void Cash()
	{
		// No camera is made in this scene, so a tap here only prints that there is no camera.
		GameObject player = new GameObject("Player");
		player.AddComponent<Game2_Player>();
		Digits(player.AddComponent<CashFontDisplay>(), "cashDigit", 3);
		Digits(Script<timeController>("timeController"), "timeDigit", 1);
		Digits(Script<timeControllerBonus>("timeControllerBonus"), "bonusDigit", -1);
		Digits(Script<timeControllerMarket>("timeControllerMarket"), "marketDigit", -3);
	}

	/// <summary>Each placement script with its own looms and barrels, all at the origin.</summary>
	static void Props()
	{
		Type[] scripts = { typeof(propsCollMgr2), typeof(propsCollMgr11), typeof(propsCollMgr12), typeof(propsCollMgr13), typeof(propsCollMgr14),
			typeof(propsCollMgr15), typeof(propsCollMgr16), typeof(propsCollMgr17), typeof(propsCollMgr18), typeof(propsCollMgr19) };
		foreach (Type type in scripts)
		{
			Component script = new GameObject(type.Name).AddComponent(type);
			// GetFields without flags returns only public fields, so private GameObject fields
			// stay unset.
			foreach (var field in type.GetFields())
				if (field.FieldType == typeof(GameObject))
					field.SetValue(script, Make(type.Name + "." + field.Name, 0, 0, 0));
		}
	}

	static void Fps()
	{
		// The camera stands five units behind the player at the same height, looking along +z past
		// it toward the muzzle flash at z = 2.
		MakeCamera(new Vector3(0, 1, -5), Quaternion.identity);
		GameObject player = new GameObject("Player");
		player.transform.position = new Vector3(0, 1, 0);
		player.AddComponent<FPSInputController>();
		Script<captureScreenshot>("captureScreenshot");
		Make("muzzleFlash", 0, 1, 2).AddComponent<muzzleFlash>();
	}

	/// <summary>
	/// The fortress sits at the origin. The eight locations stand in pairs on its four sides, and
	/// each route ant starts outside a pair, facing across its first trigger, so that it turns at
	/// it toward the other of the pair and from there toward the fortress. Ants stand taller than
	/// anything else on the field, so that a tap finds an ant before what it stands on.
	/// </summary>
	static void PlayScene()
	{
		// Turned 90 degrees about x, the camera at height 30 looks straight down, so screen up is
		// world +z. Objects at y = 10 sit nearer the camera than the field at y = 0.
		MakeCamera(new Vector3(0, 30, 0), Quaternion.Euler(90, 0, 0));
		GameObject fortress = Make("desertfortress_stables", 0, 0, 0, "base");
		fortress.transform.localScale = new Vector3(2, 0.4f, 2);
		fortress.AddComponent<Collider>();
		string[] names = { "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight" };
		// The pairs are One and Three on the left, Two and Six on the right, Four and Eight at the
		// top, and Five and Seven at the bottom.
		float[,] places = { { -4, 1 }, { 4, 1 }, { -4, -1 }, { -1, 3.5f }, { -1, -3.5f }, { 4, -1 }, { 1, -3.5f }, { 1, 3.5f } };
		for (int i = 0; i < 8; i++)
		{
			// For example, i = 3 makes LocationFour, tagged location4, at x = -1, z = 3.5.
			GameObject location = Make("Location" + names[i], places[i, 0], 0, places[i, 1], "location" + (i + 1));
			// The location is hidden but still collidable, since ray and trigger checks look at
			// enabled colliders of active objects, not at renderers.
			location.renderer.enabled = false;
			location.transform.localScale = new Vector3(1, 0.2f, 1);
			location.AddComponent<Collider>();
		}

		smasher smash = Script<smasher>("smasher");
		smash.audioKill = Clip("kill");
		smash.audioPause = Clip("click");
		smash.audioExplosdion = Clip("explosion");
		smash.audioFB = Clip("share");
		smash.platform = Make("platform", 0, -1, 0);
		smash.HpTextMesh = Text("HpText", -6, 10, 4.4f);
		smash.SavedTextMesh = Text("SavedText", -3, 10, 4.4f);
		smash.gameOverMsg = Make("gameOverMsg", 0, 10, 2);
		smash.tryAgain = Button("tryAgain", -3, 10, -2);
		// As a child of gameOverMsg, this share button is active in hierarchy only while the
		// message is.
		Button("fbShare", 0, 10, -2, smash.gameOverMsg);
		smash.quit = Button("exitGame", 3, 10, -2);
		soundBoom boom = Script<soundBoom>("explosion");
		boom.hitPlayer = Clip("boom");
		// The explosion becomes a prefab, so its soundBoom script runs only in copies.
		smash.explosion = Host.Prefab(boom.gameObject).transform;

		GameObject pauseButton = Button("pauseButton", 7.5f, 10, 4.2f);
		// The name becomes PauseButton while the tag stays pauseButton; Tap matches either one.
		pauseButton.name = "PauseButton";
		pauseButton.AddComponent<AudioSource>();
		pause pauser = pauseButton.AddComponent<pause>();
		pauser.audioPause = Clip("click");
		pauser.pauseButton = pauseButton;
		pauser.resumeButton = Button("resumeButton", 0, 10, 1);
		pauser.exitToLevelButton = Button("quitPlayButton", 0, 10, -1);

		Script<speedMgr>("speedMgr");
		Ants();
		Helicopter();

		// Yaw 180 turns forward from +z to -z, so this soldier at z = 5 faces the fortress. Yaw
		// -90 turns the one at x = 5.5 toward -x.
		Soldier<preSolider>("preSolider", 0, 5, 180);
		Soldier<preSoliderSprint>("preSoliderSprint", 5.5f, 0, -90);

		Script<Game2_Player>("Player").gameObject.AddComponent<playSceneMusic>().gameMusicClip = Clip("gameMusic");
		Script<theLoomSound>("theLoomSound").loomSound = Clip("loom");
	}

	/// <summary>The twelve spawn points, and an ant prefab for each: every ant script once, one twice.</summary>
	static void Ants()
	{
		spawnPositionOne spawner = Script<spawnPositionOne>("SpawnAnt1");
		spawner.audioScream = Clip("scream");
		// One death prefab is shared by every ant.
		Transform death = Host.Prefab(Make("spiderDeath", 0, 0, 0)).transform;
		// FireAntDirectBase fills both index 8 and index 11.
		Type[] ants = { typeof(FireAntRouteOne), typeof(FireAntToLocation3), typeof(FireAntToLocation2), typeof(FireAntToLocation6),
			typeof(FireAntRouteFour), typeof(FireAntRouteEight), typeof(FireAntRouteFive), typeof(FireAntToLocation7),
			typeof(FireAntDirectBase), typeof(FireAntDirectToBase), typeof(FireAntBaseOnly), typeof(FireAntDirectBase) };
		// Each row holds x, z and yaw. Row 0 stands at x = -7, z = -1 facing +x, so the first
		// trigger it crosses is LocationThree at (-4, -1).
		float[,] spawns = { { -7, -1, 90 }, { -7, 1, 90 }, { 7, -1, -90 }, { 7, 1, -90 }, { 1, 5.5f, 180 }, { -1, 5.5f, 180 },
			{ 1, -5.5f, 0 }, { -1, -5.5f, 0 }, { -6, 4, 0 }, { 6, 4, 0 }, { 6, -4, 0 }, { -6, -4, 0 } };
		for (int i = 0; i < 12; i++)
		{
			GameObject point = new GameObject("antSpawn" + (i + 1));
			point.transform.position = new Vector3(spawns[i, 0], 0, spawns[i, 1]);
			point.transform.rotation = Quaternion.Euler(0, spawns[i, 2], 0);
			// Wire needs the spawner to declare antSpawn1 to antSpawn12 as public fields.
			Wire(spawner, "antSpawn" + (i + 1), point.transform);

			GameObject ant = Make(ants[i].Name, 0, 0, 0, "ant");
			// A height of 1 makes ants taller than the fortress (0.4) and the locations and
			// soldiers (0.2).
			ant.transform.localScale = new Vector3(0.6f, 1, 0.6f);
			ant.AddComponent<Collider>();
			ant.AddComponent<AudioSource>();
			Component script = ant.AddComponent(ants[i]);
			Wire(script, "spiderDeath", death);
			Wire(script, "audioAttack", Clip("antAttack"));
			// Host.Prefab recurses into children, so this animation child leaves the scene along
			// with its ant.
			new GameObject("Fire Ant FBX").AddComponent<Animation>().transform.parent = ant.transform;
			Wire(spawner, "antObject" + (i + 1), Host.Prefab(ant));
		}
	}

	/// <summary>
	/// The helicopter flies along +x at the height and depth it wraps back to, stops over heliStop,
	/// and its soldiers start on either side of heliStop, facing it.
	/// </summary>
	static void Helicopter()
	{
		// The start, the aboard point, the stop and both spawn points all share this height and
		// depth.
		const float y = 0.3672581f, z = 0.5879644f;
		helicopter heli = Script<helicopter>("helicopter", -15.99852f, y, z);
		heli.transform.rotation = Quaternion.Euler(0, -90, 0);
		heli.transform.localScale = new Vector3(2, 0.2f, 1);
		heli.gameObject.AddComponent<Collider>();
		heli.gameObject.AddComponent<Animation>();
		heli.audioFlying = Clip("rotor");
		heli.aboard = Make("aboard", -15.99852f, y, z, "Untagged", heli.gameObject);
		// The heliStop collider lets trigger checks report the helicopter's overlap to the scripts
		// on both objects.
		GameObject stop = Make("heliStop", -7.5f, y, z, "heliStop");
		stop.transform.localScale = new Vector3(1, 0.2f, 1);
		stop.AddComponent<Collider>();
		heli.spawnSoldierPointOne = Make("spawnSoldierPointOne", -7.5f, y, z - 4).transform;
		heli.spawnSoldierPointTwo = Make("spawnSoldierPointTwo", -7.5f, y, z + 4).transform;
		// Point One, at z - 4, keeps yaw 0 and faces +z toward the stop; point Two, at z + 4,
		// turns 180 to face -z toward it.
		heli.spawnSoldierPointTwo.rotation = Quaternion.Euler(0, 180, 0);
		// The soldier templates are built at the origin and leave the scene at once.
		heli.soldierSprint = Host.Prefab(Soldier<soldierSprint>("soldierSprint", 0, 0, 0).gameObject);
		heli.soldierSprintOppo = Host.Prefab(Soldier<soldierSprintOppo>("soldierSprintOppo", 0, 0, 0).gameObject);
	}

	static T Soldier<T>(string name, float x, float z, float yaw) where T : MonoBehaviour
	{
		// Soldiers stand on the field at y = 0 and get no audio source.
		GameObject soldier = Make(name, x, 0, z);
		soldier.transform.rotation = Quaternion.Euler(0, yaw, 0);
		soldier.transform.localScale = new Vector3(0.5f, 0.2f, 0.5f);
		soldier.AddComponent<Collider>();
		soldier.AddComponent<Animation>();
		return soldier.AddComponent<T>();
	}
}
