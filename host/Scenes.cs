/*
 * Register pairs each scene name with a builder method. The builders create GameObjects, add the
 * game's components, set their public fields and wire each button's handler. Small helpers share
 * the work: Obj makes a named object that can be parented or hidden, Btn adds an Image and a
 * Button with one listener, and Level's helpers place targets, walkers and shooters. Level builds
 * three hidden player elephants and passes that one array to every script that tracks the player,
 * along with shared HUD objects such as the blood images and the health bar.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene in code, as its scene file would hold it: the objects that the scripts use,
/// find by name or tag, or are wired to, the scripts' field values, and each button's onClick.
/// Art is blank placeholders. Buttons are named after their handler without On and Click.
/// </summary>
static class Scenes
{
	public static void Register()
	{
		// These names must match the strings that scripts pass to Application.LoadLevel, such as
		// UIMainMenu and UILevelSelection.
		Engine.AddScene("UISplashScreen", SplashScreen);
		Engine.AddScene("UIMainMenu", MainMenu);
		Engine.AddScene("ItemSelectionScene", ItemSelection);
		Engine.AddScene("UILevelSelection", LevelSelection);
		// level1 to level10 all use the same Level builder.
		for (int level = 1; level <= 10; level++)
		{
			Engine.AddScene("level" + level, Level);
		}
		Engine.AddScene("BullScene", Bull);
	}

	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		var created = new GameObject(name);
		// A null parent gives a null transform parent, which leaves the object at the root.
		created.transform.parent = parent?.transform;
		// Activation is set after parenting; passing false creates the object hidden.
		created.SetActive(active);
		return created;
	}

	static Text Label(string name, GameObject parent = null, bool active = true) => Obj(name, parent, active).AddComponent<Text>();

	static Button Btn(string name, GameObject parent, Action onClick)
	{
		var created = Obj(name, parent);
		created.AddComponent<Image>();
		var button = created.AddComponent<Button>();
		// This is the handler that Host's click command invokes through onClick.
		button.onClick.AddListener(onClick);
		return button;
	}

	static void SplashScreen()
	{
		Obj("UISplashScreen").AddComponent<UISplashScreen>();
		var ads = Obj("Ads");
		ads.AddComponent<AdNetwork_Chartboost>();
		// Kept across scene loads, so the Chartboost component outlives the splash scene.
		UnityEngine.Object.DontDestroyOnLoad(ads);
	}

	static void MainMenu()
	{
		var menu = Obj("UIMainMenu").AddComponent<UIMainMenu>();
		menu.gamePanel = Obj("GamePanel");
		// Starts hidden, so its No and Yes buttons cannot be clicked until a script shows the
		// panel.
		menu.exitPanel = Obj("ExitPanel", active: false);
		Btn("Play", menu.gamePanel, menu.OnPlayClick);
		Btn("MoreGames", menu.gamePanel, menu.OnMoreGamesClick);
		Btn("RemoveAds", menu.gamePanel, menu.OnRemoveAdsClick);
		Btn("Exit", menu.gamePanel, menu.OnExitClick);
		Btn("No", menu.exitPanel, menu.OnNoClick);
		Btn("Yes", menu.exitPanel, menu.OnYesClick);
	}

	static void ItemSelection()
	{
		var shop = Obj("VehicleSelection").AddComponent<VehicleSelection>();
		// VehicleSelection.Start moves all three to GOLocationSpot, hides them and shows index 0.
		// GOLocationSpot is unset here, so it falls back to the script's own transform.
		shop.GOList = new[] { Obj("Elephant1"), Obj("Elephant2"), Obj("Elephant3") };
		shop.pricetruck = Label("Price");
		shop.BuyMsg = Label("BuyMsg");
		shop.money = Label("Money");
		// These are the buy and ButtonNext buttons that VehicleSelection.Update switches on and
		// off each frame.
		shop.buy_btn = Btn("buy", null, shop.buy).gameObject;
		shop.next_btn = Btn("ButtonNext", null, shop.ButtonNext).gameObject;
		Btn("ButtonBack", null, shop.ButtonBack);
		Btn("ShowNext", null, shop.ShowNext);
		Btn("ShowPrevious", null, shop.ShowPrevious);

		var items = Obj("ItemSelectionScript").AddComponent<ItemSelectionScript>();
		// Only the first item starts visible.
		items.goItemSelection = new[] { Obj("Item1"), Obj("Item2", active: false), Obj("Item3", active: false) };
		Btn("Forward", null, items.OnForwardClick);
		Btn("Previous", null, items.OnPreviousClick);
		Btn("Select", null, items.OnSelectClick);
		Btn("Back", null, items.OnBackClick);
	}

	static void LevelSelection()
	{
		var selection = Obj("UILevelSelection").AddComponent<UILevelSelection>();
		selection.totalLevels = 10;
		selection.levelsSelection = Obj("Levels");
		for (int n = 1; n <= 10; n++)
		{
			// Copied on each pass so each lambda keeps its own number; capturing n directly would
			// give every button 11, the value n has after the loop.
			int level = n;
			var button = Btn("Level" + level, selection.levelsSelection, () => selection.OnLevelClick(level)).gameObject;
			// Lock is active from level 2 up, so level 1 is the only level laid out unlocked.
			Obj("Lock", button, level > 1);
			Obj("Selected", button, false);
		}
		selection.loadingScreen = Obj("LoadingScreen", active: false);
		Btn("Next", null, selection.OnNextClick);
		Btn("Back", null, selection.OnBackClick);
		for (int n = 1; n <= 5; n++)
		{
			int icon = n;
			Btn("Icon" + icon, null, () => selection.OnImageClicked(icon));
		}
	}

	static void Bull()
	{
		var scene = Obj("BullScene").AddComponent<BullScene>();
		scene.material0 = new Material { name = "BullMaterial0" };
		scene.material1 = new Material { name = "BullMaterial1" };
		scene.material2 = new Material { name = "BullMaterial2" };
		// The low model starts hidden and the high one shown, both using BullMaterial1.
		scene.bullLow = BullModel("BullLow", false, scene.material1);
		scene.bullHigh = BullModel("BullHigh", true, scene.material1);
		scene.animationText = Obj("AnimationText").AddComponent<GUIText>();
		var camera = Obj("Main Camera");
		// The MainCamera tag is what Unity's Camera.main looks up.
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 1, -6);
		camera.AddComponent<Camera>();
		camera.AddComponent<MouseLook>();
	}

	static GameObject BullModel(string name, bool active, Material material)
	{
		var model = Obj(name, active: active);
		model.AddComponent<Animator>();
		Obj("bull", model).AddComponent<Renderer>().material = material;
		return model;
	}

	/// <summary>
	/// One layout for all ten levels. The player starts at the origin: pole, tree and cars lie
	/// ahead along +z, the animals along +x, the bystanders along -x, and the crate, then the
	/// shooters, along -z, each out of the others' reach.
	/// </summary>
	static void Level()
	{
		var player = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			// All three elephants start inactive.
			player[i] = Obj("Elephant" + (i + 1), active: false);
			player[i].AddComponent<Animation>();
			player[i].AddComponent<CharacterController>().radius = 1;
			// A trigger of radius 5 serves as reach, beside the controller's radius 1 and each
			// target's collider radius of 1.
			var reach = player[i].AddComponent<Collider>();
			reach.radius = 5;
			reach.isTrigger = true;
		}

		var hud = Obj("HUD");
		var score = Label("Score", hud);
		var time = Label("Time", hud);
		var increment = Label("Increment", hud, false);
		var healthBar = Obj("HealthBar", hud);
		healthBar.AddComponent<Image>();
		var blood = new Image[4];
		for (int i = 0; i < 4; i++)
		{
			// Named blood, blood2, blood3 and blood4 for i = 0 to 3, all disabled at start.
			blood[i] = Obj(i == 0 ? "blood" : "blood" + (i + 1), hud).AddComponent<Image>();
			blood[i].enabled = false;
		}
		var joystick = Obj("Joystick").AddComponent<EasyJoystick>();
		joystick.speed = 30;
		// Fire calls Detection3.fire on all three elephants, active or not. Detection3 is added
		// near the end of this method, before any click can run this lambda.
		var fire = Btn("fire", hud, () => Array.ForEach(player, p => p.GetComponent<Detection3>().fire())).gameObject;
		// The joystick and fire button are handed to Mission_statement, win and each shooter's
		// health.
		var controls = new[] { joystick.gameObject, fire };

		var slider = Obj("Slider", hud).AddComponent<Slider>();
		slider.maxValue = 100;
		// Starts at 85 of 100; Controller gets this slider through hs.
		slider.value = 85;
		Obj("Background", slider.gameObject);
		Obj("Fill", Obj("Fill Area", slider.gameObject)).AddComponent<Image>();
		slider.gameObject.AddComponent<Controller>().hs = slider;

		var cameraObject = Obj("Main Camera");
		cameraObject.tag = "MainCamera";
		cameraObject.transform.position = new Vector3(0, 9.64f, -23.29f);
		var camera = cameraObject.AddComponent<Camera>();
		cameraObject.AddComponent<AudioSource>();
		cameraObject.AddComponent<SmoothFollow11>().animals = player;
		var pauseObject = Obj("PauseObject", cameraObject);
		// A trigger placed 3 units ahead of the camera along its local z.
		pauseObject.transform.localPosition = new Vector3(0, 0, 3);
		pauseObject.AddComponent<Collider>().isTrigger = true;
		var timer = cameraObject.AddComponent<TimeController>();
		timer.cam = camera;
		timer.timeTM = time;
		timer.buttonPaused = pauseObject;
		timer.timeRecorded1 = Obj("TimeRecorded", active: false).AddComponent<TextMesh>();

		var ui = Obj("UINController").AddComponent<UINController>();
		ui.gamePlay = hud;
		ui.joy_stick = joystick.gameObject;
		// One Text serves as both score and scoreText.
		ui.score = ui.scoreText = score;
		ui.musicImages = new[] { new Sprite { name = "MusicOn" }, new Sprite { name = "MusicOff" } };
		ui.gamePaused = Panel("GamePaused", out ui.pausedScoreText);
		Btn("Resume", ui.gamePaused, ui.OnResumeClick);
		ui.levelCompleted = Panel("LevelCompleted", out ui.completedScoreText);
		Btn("Next", ui.levelCompleted, ui.OnNextClick);
		ui.levelFailed = Panel("LevelFailed", out ui.failedScoreText);
		// Each of the three panels gets its own Menu and Restart buttons, with the same names on
		// every panel.
		foreach (var panel in new[] { ui.gamePaused, ui.levelCompleted, ui.levelFailed })
		{
			Btn("Menu", panel, ui.OnMenuClick);
			Btn("Restart", panel, ui.OnRestartClick);
		}
		Btn("Pause", hud, ui.OnPauseClick);
		Btn("Camera", hud, ui.OnCameraClick);
		Btn("Buttons", hud, ui.OnButtonControlClick);
		// Not interactable, so a click on Steering finds the button but runs nothing.
		Btn("Steering", hud, ui.OnSteeringControlClick).interactable = false;
		Btn("Accelerometer", hud, ui.OnAccelerometerControlClick);
		Btn("On", hud, ui.OnMusicOnClick).image.sprite = ui.musicImages[0];
		Btn("MoreGames", hud, ui.OnMoreGamesClick);

		var mission = Obj("Mission_statement").AddComponent<Mission_statement>();
		mission.controls = controls;
		mission.mission = Obj("Mission");
		mission.missionText = Label("MissionText", mission.mission);
		Btn("ButtonPlay", mission.mission, mission.OnButtonPlay);

		var run = Obj("helli_run").AddComponent<helli_run>();
		run.selected_player = player;
		run.playerJoyStick = joystick;
		Obj("animal_select").AddComponent<animal_select>().animal = player;
		var winner = Obj("win").AddComponent<win>();
		winner.controls = controls;
		winner.score = Label("TotalScore", active: false);
		Dialogs();
		Obj("sound").AddComponent<AudioSource>();
		Obj("sound2").AddComponent<AudioSource>();

		// The pole is at z 10 and the tree at z 20. The cars start at z 30 in steps of 10, so the
		// seventh, jeep4, lands at 30 + 60 = 90.
		var pole = Target("street_pole", "street_poles", 0, 10);
		pole.AddComponent<Rigidbody>().isKinematic = true;
		var tree = Target("tree", "tree", 0, 20);
		tree.AddComponent<Rigidbody>().isKinematic = true;
		var cars = new Animator[7];
		string[] carNames = { "L200-FBX", "L200-FBX1", "L200-FBX2", "jeep", "jeep2", "jeep3", "jeep4" };
		for (int i = 0; i < 7; i++)
		{
			var car = Target(carNames[i], "car", 0, 30 + 10 * i);
			cars[i] = car.AddComponent<Animator>();
			// Indexes 2 to 4, which are L200-FBX2, jeep and jeep2, get an enabled hoMove at speed
			// 1.
			if (i >= 2 && i <= 4)
			{
				Walker(car, true, 1);
			}
		}

		// The shooters lie at z -70 (gunman), -170, -240, -300 and -380; the two police shooters
		// walk at speed 0.5.
		var guard = Shooter("guard", 0, -240, healthBar, controls);
		var guard2 = Shooter("guard2", 0, -170, healthBar, controls);
		var police = Walker(Shooter("police_officer", 0, -300, healthBar, controls), true, 0.5f);
		var police2 = Walker(Shooter("Police", 0, -380, healthBar, controls), true, 0.5f);
		var gunman = Shooter("gunman", 0, -70, healthBar, controls);
		// Retagged from shooter to Player after Shooter has set its tag.
		gunman.tag = "Player";
		var shooting = gunman.AddComponent<distance>();
		shooting.animals = player;
		shooting.guard1 = gunman;
		shooting.bolld_src = blood[0];

		string[] animalNames = { "goat11", "LION", "goat12", "Bull2", "cheetah" };
		var animals = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			// Animals stand at x 30, 50, 70, 90 and 110 (i = 4 gives 30 + 80), facing +x, each
			// with a disabled hoMove.
			animals[i] = Walker(Target(animalNames[i], "Animal", 30 + 20 * i, 0, 90), false, 1);
		}
		// These five share blood images 1 and 2 and the audio sources of guard and guard2, which
		// Shooter left disabled.
		foreach (var watcher in new[] { animals[0], animals[1], animals[2], guard, guard2 })
		{
			var watch = watcher.AddComponent<distance4>();
			watch.animals = player;
			watch.bolld_src = blood[1];
			watch.bolld_src2 = blood[2];
			watch.audio = guard.GetComponent<AudioSource>();
			watch.audio2 = guard2.GetComponent<AudioSource>();
		}
		// Bull2 and both police share police's audio source and blood image 3.
		foreach (var chaser in new[] { animals[3], police, police2 })
		{
			var chase = chaser.AddComponent<distance5>();
			chase.animals = player;
			chase.audio3 = police.GetComponent<AudioSource>();
			chase.bolld_src3 = blood[3];
		}

		// The civilians at x -35 and -55 face -x with hoMove disabled, and each gets its own
		// distance script.
		var walking = Walker(Target("civilian", "civilian", -35, 0, 270), false, 1);
		walking.gameObject.AddComponent<distance2>().animals = player;
		walking = Walker(Target("civilian2", "civilian2", -55, 0, 270), false, 1);
		walking.gameObject.AddComponent<distance3>().animals = player;
		string[] standing = { "bad2", "Civilian_Male012", "Model_M_Salesman", "Model_M_Salesman2", "Model_M_Salesman3" };
		for (int i = 0; i < standing.Length; i++)
		{
			// Bystanders stand at x -75 to -155 in steps of 20; only Model_M_Salesman, i = 2,
			// walks.
			var bystander = Target(standing[i], "s_civilians", -75 - 20 * i, 0, 270);
			if (i == 2)
			{
				Walker(bystander, true, 1);
			}
		}

		var crate = Target("crate", "Untagged", 0, -20);
		crate.AddComponent<Rigidbody>().isKinematic = true;
		var debris = Obj("crate_debris");
		Obj("plank1", debris);
		Obj("plank2", debris);
		// The two-plank crate_debris object goes through Engine.Prefab, and the result becomes
		// Hit's DestroyedObject.
		crate.AddComponent<Hit>().DestroyedObject = Engine.Prefab(debris);
		var barrel = Target("barrel", "Untagged", 40, 40);
		// Gravity is off, with Force added beside it.
		barrel.AddComponent<Rigidbody>().useGravity = false;
		barrel.AddComponent<Force>();
		Obj("rotor").AddComponent<Hellicopter_Rotation>().rotate = 10;

		// Runs after the cars exist, so each elephant's Detection3 gets all seven car animators in
		// carNames order, plus the one increment label in both fields.
		foreach (var animal in player)
		{
			var detection = animal.AddComponent<Detection3>();
			detection.anim = cars[0];
			detection.anim2 = cars[1];
			detection.anim3 = cars[2];
			detection.anim4 = cars[3];
			detection.anim5 = cars[4];
			detection.anim6 = cars[5];
			detection.anim7 = cars[6];
			detection.increment = detection.increment2 = increment;
			detection.health_bar = healthBar;
		}
	}

	static GameObject Panel(string name, out Text scoreText)
	{
		var panel = Obj(name, active: false);
		scoreText = Label("Score", panel);
		return panel;
	}

	/// <summary>A target on the ground, facing the yaw given, with the child marker that the scripts hide once it is down.</summary>
	static GameObject Target(string name, string tag, float x, float z, float facing = 0)
	{
		var target = Obj(name);
		target.tag = tag;
		target.transform.position = new Vector3(x, 0, z);
		// Yaw 90 faces +x, 180 faces -z and 270 faces -x.
		target.transform.rotation = Quaternion.Euler(0, facing, 0);
		target.AddComponent<Collider>().radius = 1;
		target.AddComponent<Animation>();
		Obj("Marker", target);
		return target;
	}

	static GameObject Walker(GameObject target, bool walking, float speed)
	{
		var mover = target.AddComponent<hoMove>();
		// Passing false for walking adds the mover disabled. The target is returned so calls can
		// wrap Target or Shooter.
		mover.enabled = walking;
		mover.speed = speed;
		return target;
	}

	/// <summary>A guard or police officer facing away down -z: shooting sound off, health drain off until in range.</summary>
	static GameObject Shooter(string name, float x, float z, GameObject healthBar, GameObject[] controls)
	{
		// Tagged shooter and turned 180 so it faces -z.
		var shooter = Target(name, "shooter", x, z, 180);
		shooter.AddComponent<AudioSource>().enabled = false;
		var drain = shooter.AddComponent<health>();
		// Off at start, with its health bar and controls wired for when it is enabled.
		drain.enabled = false;
		drain.health_bar = healthBar;
		drain.controls = controls;
		return shooter;
	}

	/// <summary>GameDialogs with its own dialogs and its own camera, timer, joystick and health objects.</summary>
	static void Dialogs()
	{
		var dialogs = Obj("GameDialogs").AddComponent<GameDialogs>();
		var owner = dialogs.gameObject;
		owner.AddComponent<AudioSource>();
		// The five result and pause panels and AllBG start hidden; the mission dialog, health,
		// time, camera and joystick objects start shown.
		dialogs.success = Obj("Success", owner, false);
		dialogs.failed = Obj("Failed", owner, false);
		dialogs.timesup = Obj("TimesUp", owner, false);
		dialogs.gameover = Obj("GameOver", owner, false);
		dialogs.paused = Obj("Paused", owner, false);
		dialogs.allBG = Obj("AllBG", owner, false);
		dialogs.missiondialog = Obj("MissionDialog", owner);
		dialogs.health = Obj("DialogHealth", owner);
		dialogs.timebg = Obj("TimeBG", owner);
		dialogs.CAMERA = Obj("CAMERA", owner);
		dialogs.joy_stick = Obj("DialogJoystick", owner);
		dialogs.stars = Obj("Stars", owner).AddComponent<TextMesh>();
		dialogs.instruction = Obj("Instruction", owner, false).AddComponent<TextMesh>();
		dialogs.btn_Paused = Btn("btn_Paused", owner, () => dialogs.Dia_Paused(true)).gameObject;
		Btn("Play", dialogs.missiondialog, dialogs.Play);
		Btn("enable", dialogs.missiondialog, dialogs.enable);
		// Main and Restart go on all five panels, Next only on Success, and Resume only on Paused.
		foreach (var panel in new[] { dialogs.success, dialogs.failed, dialogs.timesup, dialogs.gameover, dialogs.paused })
		{
			Btn("Btn_Main", panel, dialogs.Btn_Main);
			Btn("Btn_Restart", panel, dialogs.Btn_Restart);
		}
		Btn("Btn_Next", dialogs.success, dialogs.Btn_Next);
		Btn("Btn_Resume", dialogs.paused, dialogs.Btn_Resume);
	}
}
