/*
 * Builds each scene's object tree in code and wires the game's scripts to it by setting their
 * fields directly. Register gives the two build methods to Host, which runs one when its scene
 * loads and holds back activation messages until the whole tree exists. MainMenu and Gameplay each
 * start from Shared, so every scene owns its own AudioManager and canvas. Gameplay calls Level ten
 * times to make the level roots. Make and the small helpers create an object, parent it and set it
 * active or inactive; Button, Image and Text then add one component.
 */
using SWS;
using SunCube.Controllers;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part of the build: the two scenes' objects made in code as the scenes would hold
/// them, wired the way the scripts read them. Scene 0 is the main menu, scene 1 the gameplay scene.
/// </summary>
public static class Scenes
{
	public static void Register ()
	{
		// The index is the build index that SceneManager.LoadScene and LoadSceneAsync take, and
		// the name is what LoadScene(string) and LoadLevelAsync look up.
		Host.RegisterScene (0, "MainMenu", MainMenu);
		Host.RegisterScene (1, "Level1", Gameplay);
	}

	static void MainMenu ()
	{
		var game = Make ("GameManager");
		game.AddComponent<UserPreferences> ();
		game.AddComponent<AdsNetwork> ();
		var canvas = Shared ();
		var menu = Make ("MainMenu", canvas);
		// The helicopter and level panels start inactive, so their scripts get no Awake or
		// OnEnable until the game turns them on.
		var helicopters = Make ("HelicopterPanel", canvas, false);
		var levels = Make ("LevelPanel", canvas, false);
		game.AddComponent<VariableIntilize> ().Obj = new[] { menu, levels };

		var mm = menu.AddComponent<mmManager> ();
		Buttons (menu, "Play", "More", "Rate", "FreeCoins");
		mm.exitPanel = Make ("ExitDialog", menu, false);
		Buttons (mm.exitPanel, "Yes", "No");
		// The panel chain runs menu → helicopters → levels. The menu's levelPanel field holds the
		// helicopter panel, whose WeaponManager leads on to the level panel and back to the menu.
		// The LevelManager's mainPanel leads back to the helicopters.
		mm.levelPanel = helicopters;

		var wm = helicopters.AddComponent<WeaponManager> ();
		wm.Weapon = new GameObject[3];
		wm.lockButton = new GameObject[3];
		wm.buy = new Button[3];
		// Both text fields share one empty array.
		wm.cashtxt = wm.infoTxt = new Text[0];
		for (int i = 0; i < 3; i++)
		{
			wm.Weapon[i] = Make ("Helicopter" + (i + 1), helicopters);
			wm.lockButton[i] = Make ("Lock" + (i + 1), wm.Weapon[i]);
			wm.buy[i] = Button ("Buy" + (i + 1), wm.Weapon[i]);
		}
		wm.nextbutton = Button ("HelicopterNext", helicopters).gameObject;
		wm.levelPanel = levels;
		wm.mainPanel = menu;

		var lm = levels.AddComponent<LevelManager> ();
		lm.mainPanel = helicopters;
		lm.level = new GameObject[10];
		lm.lockImg = new GameObject[10];
		lm.replaceImage = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			lm.level[i] = Button ("Level" + (i + 1), levels).gameObject;
			lm.lockImg[i] = Image ("LevelLock" + (i + 1), lm.level[i]).gameObject;
			// Each level button carries an active lock image and an inactive highlight image.
			// Index i of the three arrays belongs to level i + 1.
			lm.replaceImage[i] = Image ("Highlight" + (i + 1), lm.level[i], false).gameObject;
		}
		lm._next = Button ("LevelNext", levels).gameObject;
		lm.loading = Make ("Loading", levels);
		lm.bar = Image ("ProgressBar", lm.loading);
	}

	static void Gameplay ()
	{
		var canvas = Shared ();
		var gpUI = Make ("GameplayUI", canvas);
		Buttons (gpUI, "Pause");
		var playerUI = Make ("PlayerUI", canvas);
		// Levels 1, 4, 6 and 10 get these two images as jStickImages.
		var joysticks = new[] { Image ("MoveJoystick", playerUI).gameObject, Image ("FireButton", playerUI).gameObject };

		var cs = Make ("ControllerSwitch").AddComponent<ControllerSwitch> ();
		cs._player = Make ("Player");
		// The tag and the collider let a command such as "trigger DoorTrigger PlayerCaptan" find
		// the player and pass its Collider to the ColliderCheck on DoorTrigger.
		cs._player.tag = "PlayerCaptan";
		cs._player.AddComponent<Collider> ();
		cs._playerCamera = Make ("PlayerCamera");
		cs._playerUI1 = playerUI;
		cs._playerSP = Make ("PlayerSpawn");
		cs._playerSP.transform.position = new Vector3 (5, 0, 5);
		var helicopter = Make ("Helicopter");
		cs._heliController = Make ("HeliController", helicopter, false);
		cs._heliCamera = Make ("HeliCamera", helicopter, false);
		cs._heliRedard = Make ("HeliRadar", helicopter, false);
		cs._heliUI = Make ("HeliUI", canvas, false);
		cs._heliUI.AddComponent<UIGameController> ();
		cs._ship = Make ("Ship");
		// The Ship tag and its collider serve trigger commands the same way as the player's.
		cs._ship.tag = "Ship";
		cs._ship.AddComponent<RCC_CarControllerV3> ();
		cs._ship.AddComponent<Rigidbody> ();
		cs._ship.AddComponent<Collider> ();
		cs._shipUI = Make ("ShipUI", canvas, false);
		cs._shipCamera = Make ("ShipCamera", null, false);
		cs._shipWaterPatrical = new GameObject[0];
		cs._gpUI = gpUI;
		cs._tempObject = Make ("ParkedHelicopter");
		cs._tempObjectArr = new[] { Make ("Helicopter1", cs._tempObject), Make ("Helicopter2", cs._tempObject), Make ("Helicopter3", cs._tempObject) };
		cs._door = Button ("DoorButton", canvas, false).gameObject;
		cs._teleporterObj = Make ("Teleporter");
		cs._teleporterObj.AddComponent<bl_MiniMapItem> ();
		cs.map = Make ("MiniMap", Make ("MapFrame", canvas));
		cs.map.AddComponent<bl_MiniMap> ();
		cs._arrow = Make ("Arrow");
		Make ("DoorTrigger").AddComponent<ColliderCheck> ();

		var gp = Make ("GamePlay").AddComponent<GamePlayController> ();
		gp.lblTime = Text ("TimeLabel", gpUI);
		gp.pausePanel = Make ("PausePanel", canvas, false);
		Buttons (gp.pausePanel, "Resume", "Restart", "MainMenu");
		gp.gFailPanel = Make ("FailPanel", canvas, false);
		// Restart and MainMenu also exist under the pause panel. GameObject.Find returns the first
		// active object of a name, so a call reaches whichever panel is shown, and the pause
		// panel's if both are.
		Buttons (gp.gFailPanel, "Restart", "MainMenu");
		gp.gCompletePanel = Make ("CompletePanel", canvas, false);
		gp._next = Button ("Next", gp.gCompletePanel).gameObject;
		gp.RateDialog = Make ("RateDialog", canvas, false);
		gp.RateDialog.AddComponent<RateUsScript> ();
		Buttons (gp.RateDialog, "Later", "Rate", "Never");
		gp.objectivePanel = Make ("ObjectivePanel", canvas, false);
		var briefing = Text ("ObjectiveText", gp.objectivePanel).gameObject.AddComponent<UITextTypeWriter> ();
		briefing.OkButton = Button ("OK", gp.objectivePanel, false).gameObject;
		gp.loading = Make ("Loading", canvas);
		gp.userGuidPanel = Make ("UserGuide", canvas);
		// UIObj and UIImage share one empty array.
		gp.UIObj = gp.UIImage = new GameObject[0];
		gp.HelicoterObj = helicopter;
		Make ("As").AddComponent<AudioSource> ();

		var la = Make ("Levels").AddComponent<_LevelActvation> ();
		la.level = new GameObject[10];
		la.sp = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			la.level[i] = Level (i + 1, la.gameObject, joysticks);
			la.sp[i] = Make ("ShipSpawn", la.level[i]);
			// Each level's ship spawn sits 100 units further along x: level 3 gives (300, 0, 0).
			la.sp[i].transform.position = new Vector3 (100 * (i + 1), 0, 0);
		}
	}

	// A level's objects: its enemies and the script its play needs.
	static GameObject Level (int number, GameObject parent, GameObject[] joysticks)
	{
		var level = Make ("Level" + number, parent, false);
		// Level n reads element n − 1 of Constant.enemyArr, so that array needs at least ten
		// entries for the loop in Gameplay.
		var enemies = new GameObject[Constant.enemyArr[number - 1]];
		for (int i = 0; i < enemies.Length; i++)
		{
			// Level 1's enemies start inactive; the other levels' enemies start active but stay
			// inactive in the hierarchy until their level root is turned on.
			enemies[i] = Make ("Enemy" + (i + 1), level, number != 1);
			enemies[i].AddComponent<splineMove> ().onStart = true;
			enemies[i].AddComponent<bl_MiniMapItem> ();
		}
		// Levels 2, 5 and 9 fall to default and get a ShipStopPoint with a teleport marker instead
		// of a level script.
		switch (number)
		{
		case 1:
			var l1 = level.AddComponent<_Level1Script> ();
			l1._enemy = enemies;
			l1.jStickImages = joysticks;
			break;
		case 3:
		case 7:
			level.AddComponent<_Level3Script> ()._enemy = enemies;
			break;
		case 4:
			var l4 = level.AddComponent<_Level4Script> ();
			l4._enemy = enemies;
			l4.jStickImages = joysticks;
			break;
		case 6:
		case 10:
			var l6 = level.AddComponent<_Level6Script> ();
			l6._enemy = enemies;
			l6.jStickImages = joysticks;
			break;
		case 8:
			level.AddComponent<Level8Script> ()._enemy = enemies;
			break;
		default:
			var stop = Make ("StopPoint", level).AddComponent<ShipStopPoint> ();
			stop.enemy = enemies;
			stop.teleport = Make ("Teleport", level);
			stop.teleport.AddComponent<bl_MiniMapItem> ();
			Make ("Beam", stop.teleport);
			break;
		}
		return level;
	}

	// The objects both scenes hold: sounds, the canvas and its screen fade.
	static GameObject Shared ()
	{
		var sounds = Make ("AudioManager");
		var am = sounds.AddComponent<AudioManager> ();
		// Element 0 is the source on the AudioManager object itself; element 1 is on its child
		// Music.
		am.adSource = new[] { sounds.AddComponent<AudioSource> (), Make ("Music", sounds).AddComponent<AudioSource> () };
		am.ButtonClick = Clip ("ButtonClick");
		am.ButtonClick1 = Clip ("ButtonClick1");
		am.LevelFialSound = Clip ("LevelFail");
		am.LevelCompleteSound = Clip ("LevelComplete");
		am.textSound = Clip ("TextType");
		am.bottleBreak = Clip ("BottleBreak");
		am.enemyDiedSound = Clip ("EnemyDeath");
		var canvas = Make ("Canvas");
		var fade = Make ("CameraFade", canvas).AddComponent<CameraFade> ();
		fade.img = Image ("FadeImage", fade.gameObject);
		return canvas;
	}

	/// <summary>
	/// The parent is set before SetActive. While a scene is being built, neither step sends
	/// messages. Host.Switch then activates every active root, and Awake and OnEnable go down
	/// through the active children.
	/// </summary>
	static GameObject Make (string name, GameObject parent = null, bool active = true)
	{
		var go = new GameObject (name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.SetActive (active);
		return go;
	}

	static Button Button (string name, GameObject parent, bool active = true) { return Make (name, parent, active).AddComponent<Button> (); }
	static Image Image (string name, GameObject parent, bool active = true) { return Make (name, parent, active).AddComponent<Image> (); }
	/// <summary>
	/// Texts are always made active.
	/// </summary>
	static Text Text (string name, GameObject parent) { return Make (name, parent).AddComponent<Text> (); }
	static AudioClip Clip (string name) { return new AudioClip { name = name }; }

	/// <summary>
	/// These buttons get no script; a command reaches them by name through call.
	/// </summary>
	static void Buttons (GameObject parent, params string[] names)
	{
		foreach (var name in names)
			Button (name, parent);
	}
}
