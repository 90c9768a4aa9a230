/*
 * Plays the game end to end through Play's helpers. Each test calls Start, which resets static
 * fields, PlayerPrefs and the log and loads a scene. It then feeds Run commands (wait, click, key,
 * axis, tap, gui, slider, call) and checks the scene name, active objects, UI text, PlayerPrefs
 * and log lines. Many waits come in pairs that fall just before and just after a threshold, so two
 * asserts bracket the moment something happens. A test that calls Start again begins from first
 * values, so nothing carries over from its first half.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

/// <summary>One test for each part of the game, each driven through the host as a player would.</summary>
public class GameTests
{
	[Fact]
	public void Start_SplashStartsEveryAdNetworkAndOpensTheMainMenuAfterTwoSeconds()
	{
		// With a null scene the host picks its own first scene, which the next assertion shows is
		// the splash screen.
		Start(null);
		// At 1.9 s the splash is still up; 0.2 s more passes the two-second mark, when the main
		// menu is loaded.
		Run("wait 1.9");
		Assert.Equal("UISplashScreen", Scene);
		Run("wait 0.2");
		Assert.Equal("UIMainMenu", Scene);
		// Each ad network the splash starts leaves one of these lines in the log.
		Assert.True(Logged("[Admob] InterstitialAd admob-interstitial-placeholder LoadAd"));
		Assert.True(Logged("FenvoLio didCacheInterstitial: Default"));
		Assert.True(Logged("[Heyzap] Start heyzap-publisher-placeholder"));
		Assert.True(Logged("[Leadbolt] startSession leadbolt-api-key-placeholder"));
		Assert.True(Logged("FenvoLio OnReceivedAd"));
		// Debug.LogError prefixes "Error", so this also catches a LoadLevel of a scene that is not
		// in the build.
		Assert.True(NoErrors);
	}

	[Fact]
	public void MainMenu_SeedsPocketMoneyAndItsButtonsLeadOn()
	{
		Start("UIMainMenu");
		// Pref returns 0 for a missing key, so the 100 here is written by the menu itself on a
		// fresh PlayerPrefs.
		Assert.Equal(100, Pref("PocketMoney"));
		Run("key Escape");
		Assert.True(Active("ExitPanel"));
		Assert.False(Active("GamePanel"));
		Run("click No");
		Assert.False(Active("ExitPanel"));
		// Application.OpenURL only logs the address, which is how the store link is checked.
		Run("click MoreGames", "click Exit");
		Assert.True(Logged("OpenURL market://search?q=pub:Example Studio"));
		Assert.True(Active("ExitPanel"));
		Run("click Yes");
		// Application.Quit saves PlayerPrefs and then sets Engine.HasQuit.
		Assert.True(Engine.HasQuit);

		Start("UIMainMenu");
		var menu = Get<UIMainMenu>("UIMainMenu");
		Run("click RemoveAds");
		Assert.Equal("UIMainMenu", Scene);
		// RemoveAds reloads the same scene; a different UIMainMenu instance shows the reload
		// really happened.
		Assert.NotSame(menu, Get<UIMainMenu>("UIMainMenu"));
		Run("click Play");
		Assert.Equal("ItemSelectionScene", Scene);
	}

	[Fact]
	public void AnimalShop_BrowsesWithWrapPricesAndGatesNextOnPayment()
	{
		Start("ItemSelectionScene");
		// The first animal costs nothing; the second costs 500 and hides ButtonNext until it is
		// paid for.
		Assert.Equal("Free", Text("Price"));
		Run("click ShowNext");
		Assert.Equal("500 Coins", Text("Price"));
		Assert.False(Active("ButtonNext"));
		Run("click buy");
		// The pocket money is 100, so buying the 500-coin animal fails with a message.
		Assert.Equal("You can not buy this Elephent", Text("BuyMsg"));
		// RightArrow steps forward like ShowNext, here to the third animal.
		Run("key RightArrow");
		Assert.Equal("700 Coins", Text("Price"));
		// Stepping past the last animal wraps to the first, and ShowPrevious wraps back to the
		// last.
		Run("click ShowNext");
		Assert.Equal("Free", Text("Price"));
		Run("click ShowPrevious");
		Assert.Equal("700 Coins", Text("Price"));
		Run("key LeftArrow", "key LeftArrow");
		// The money label shows the 100 seeded coins.
		Assert.Equal("Earned Money= 100 Coins", Text("Money"));
		Run("click ButtonNext");
		Assert.Equal("UILevelSelection", Scene);

		Start("ItemSelectionScene");
		Run("click ButtonBack");
		Assert.Equal("UIMainMenu", Scene);
	}

	[Fact]
	public void ItemBrowser_StaysWithinItsItemsAndLeadsOn()
	{
		Start("ItemSelectionScene");
		// Unlike the shop, this browser does not wrap: Previous on the first item keeps Item1.
		Run("click Previous");
		Assert.True(Active("Item1"));
		// Three Forward clicks from Item1 stop at Item3 and leave only it active.
		Run("click Forward", "click Forward", "click Forward");
		Assert.True(Active("Item3"));
		Assert.False(Active("Item1") || Active("Item2"));
		Run("click Previous");
		Assert.True(Active("Item2"));
		Run("click Select");
		Assert.Equal("UILevelSelection", Scene);

		Start("ItemSelectionScene");
		Run("click Back");
		Assert.Equal("UIMainMenu", Scene);
		Assert.True(NoErrors);
	}

	[Fact]
	public void LevelSelection_HighlightsEveryClickButOpensOnlyAnUnlockedLevel()
	{
		Start("UILevelSelection");
		// With no unlockedLevels pref, level 2 starts locked.
		Assert.True(Shown("Level2", "Lock"));
		Assert.True(Logged("[Admob] InterstitialAd admob-interstitial-placeholder LoadAd"));
		// A locked level still takes the highlight, but Next does nothing while it is selected.
		Run("click Level2", "click Next");
		Assert.True(Shown("Level2", "Selected"));
		Assert.Equal("UILevelSelection", Scene);
		Run("click Icon3");
		Assert.True(Logged("OpenURL market://details?id=com.example.game.three"));
		// Selecting Level1 moves the highlight off Level2.
		Run("click Level1");
		Assert.False(Shown("Level2", "Selected"));
		Run("click Next");
		Assert.Equal("level1", Scene);
		// Opening a level stores its number in levelNumber.
		Assert.Equal(1, Pref("levelNumber"));

		// An unlockedLevels of 3 clears the lock on the third button.
		Start("UILevelSelection", ("unlockedLevels", 3));
		Assert.False(Shown("Level3", "Lock"));
		// After the last level the count is one past the buttons.
		Start("UILevelSelection", ("unlockedLevels", 11));
		// An unlockedLevels of 11 unlocks Level10 and, per NoErrors, logs no error for the missing
		// eleventh button.
		Assert.False(Shown("Level10", "Lock"));
		Assert.True(NoErrors);
		Run("click Back");
		Assert.Equal("ItemSelectionScene", Scene);
	}

	[Fact]
	public void Briefing_TypesTheMissionWithControlsAndTimerOffUntilPlay()
	{
		Start("level1");
		Run("wait 1");
		// During the briefing the joystick, fire button and timer are all off.
		Assert.False(Active("Joystick") || Active("fire"));
		Assert.False(Get<TimeController>("Main Camera").enabled);
		// After one second the mission text is only partly typed: 8 to 12 characters.
		Assert.InRange(Text("MissionText").Length, 8, 12);
		Run("wait 5");
		// After 6 s in all, the whole mission text is shown.
		Assert.Equal("            Level 1 \nKill to score 60 points ", Text("MissionText"));
		Run("click ButtonPlay", "wait 0.9");
		Assert.False(Active("Mission"));
		Assert.True(Active("Joystick") && Active("fire"));
		// 0.9 s after Play the 300-second clock reads 300 − 0.9 = 299.1, shown as 299.
		Assert.Equal("299/300", Text("Time"));
	}

	[Fact]
	public void Timer_CountsDownPausesAndShowsTheTimeTaken()
	{
		Level1();
		// timerecorded11 writes the elapsed play time into the TimeRecorded TextMesh.
		Run("wait 12.5", "call Main Camera timerecorded11");
		Assert.Equal("Time recorded =13 sec ", Get<TextMesh>("TimeRecorded").text);
		// Tapping the pause object stops time and hides the object.
		Run("tap PauseObject");
		Assert.Equal(0, Time.timeScale);
		Assert.False(Active("PauseObject"));

		Level1();
		// Escape pauses as well.
		Run("key Escape");
		Assert.Equal(0, Time.timeScale);
		Run("wait 1");
		// Time.time stands still while timeScale is 0, so a second of waiting leaves the clock
		// unchanged.
		Assert.Equal("299/300", Text("Time"));
	}

	[Fact]
	public void PlayerAndCamera_ChosenAnimalMovesWithTheJoystickAndTheCameraFollowsAndCyclesViews()
	{
		// animals = 2 picks the third animal, so only Elephant3 stays active.
		Start("level2", ("animals", 2));
		Run("wait 4", "click ButtonPlay", "axis Horizontal 1", "wait 0.5", "axis Horizontal 0", "wait 0.1");
		Assert.False(Active("Elephant1") || Active("Elephant2"));
		// Half a second of full right input carries the animal to x ≈ 15.
		Assert.Equal(15, GameObject.Find("Elephant3").transform.position.x, 1);
		var camera = Get<SmoothFollow11>("Main Camera");
		// The follow camera targets the chosen animal and tracks its x.
		Assert.Equal(GameObject.Find("Elephant3").transform, camera.target);
		Assert.Equal(15, camera.transform.position.x, 1);
		// Five presses of the Camera button record the distance and height of each view.
		var views = Enumerable.Range(0, 5).Select(_ =>
		{
			Run("click Camera", "wait 0.1");
			return (camera.distance, camera.height);
		}).ToList();
		// The first four views differ and the fifth repeats the first, so the views cycle in
		// fours.
		Assert.Equal(4, views.Take(4).Distinct().Count());
		Assert.Equal(views[0], views[4]);
		Assert.Equal((23.29f, 9.64f), views[3]);
		Assert.True(NoErrors);
	}

	[Fact]
	public void Charge_PoleTreeCarAndAttackOnAGoatPay()
	{
		Level1();
		Run("axis Vertical 1", "wait 0.4");
		// After 0.4 s of charging forward, the first hit flashes +3.
		Assert.Equal("+3", Text("Increment"));
		Run("wait 0.3");
		// By 0.7 s the cash has reached 8.
		Assert.Equal(8, Pref("cash"));
		Run("wait 0.4", "axis Vertical 0", "wait 0.1");
		// After 1.1 s of charging the score reads 18.
		Assert.Equal("18", Text("Score"));
		// Objects that were hit are retagged Untagged, and the truck's animator gets its destroy
		// flag.
		Assert.Equal("Untagged", GameObject.Find("street_pole").tag);
		Assert.Contains("destroyL200Truck=True", Get<Animator>("L200-FBX").ToString());

		Level1();
		// Steering right for 0.85 s brings the goat within reach before fire is pressed.
		Run("axis Horizontal 1", "wait 0.85", "axis Horizontal 0", "wait 0.1", "click fire");
		Assert.Equal("+10", Text("Increment"));
		// An attacked goat pays 10, plays death and loses its tag.
		Assert.Equal("death", Get<Animation>("goat11").playing);
		Assert.Equal("Untagged", GameObject.Find("goat11").tag);
		Run("wait 0.6");
		// 0.6 s later the score shows the 10 and the increment label is hidden.
		Assert.Equal("10", Text("Score"));
		Assert.False(Active("Increment"));
	}

	[Fact]
	public void Enemies_ShooterInRangeDrainsHealthAndTheLevelFailsThreeSecondsAfterItIsEmpty()
	{
		Level1();
		// Reversing for 2.6 s takes the player into the gunman's range.
		Run("axis Vertical -1", "wait 2.6", "axis Vertical 0", "wait 1");
		Assert.Equal("shoot", Get<Animation>("gunman").playing);
		Assert.True(Get<Image>("blood").enabled);
		var bar = GameObject.Find("HealthBar").transform;
		// While the gunman shoots, the blood overlay is on and the health bar shrinks below full
		// scale.
		Assert.True(bar.localScale.x < 1);
		Run("click Pause");
		float paused = bar.localScale.x;
		Run("wait 1");
		// The health drain stops while the game is paused.
		Assert.Equal(paused, bar.localScale.x);
		Run("click Resume", "wait 40");
		Assert.True(Active("HealthBar"));
		Run("wait 0.3");
		// Health runs out between 40 s and 40.3 s after resuming, and then the bar and the
		// controls are hidden.
		Assert.False(Active("HealthBar"));
		Assert.False(Active("Joystick") || Active("fire"));
		Run("wait 2.8");
		// LevelFailed appears 3 s after the health runs out: not yet at 2.8 s, but shown by 3.1 s.
		Assert.False(Active("LevelFailed"));
		Run("wait 0.3");
		Assert.True(Active("LevelFailed"));
		Assert.Equal(0, Time.timeScale);

		// Level 9 has both police shooters; the path along x = 45 stays out of the others' range.
		Start("level9");
		// Moving right for 1.5 s and back for 10 s keeps full health, so no shooter on that path
		// reached the player.
		Run("click ButtonPlay", "axis Horizontal 1", "wait 1.5", "axis Horizontal 0", "axis Vertical -1", "wait 10", "axis Vertical 0");
		Assert.Equal(1, GameObject.Find("HealthBar").transform.localScale.x);
		Run("axis Horizontal -1", "wait 0.5", "axis Horizontal 0", "wait 1");
		var police = GameObject.Find("police_officer");
		Assert.Equal("shoot", police.GetComponent<Animation>().playing);
		// The police officer turns to face the player, at a yaw between 60 and 100 degrees.
		Assert.InRange(police.transform.eulerAngles.y, 60, 100);
		Assert.True(Get<Image>("blood4").enabled);
		Assert.True(GameObject.Find("HealthBar").transform.localScale.x < 1);
		Run("axis Horizontal -1", "axis Vertical -1", "wait 0.35", "axis Horizontal 0", "wait 2.5", "axis Vertical 0", "wait 1");
		// Once the player is out of range, the first officer walks again and the second one
		// shoots.
		Assert.Equal("walk", police.GetComponent<Animation>().playing);
		police = GameObject.Find("Police");
		Assert.Equal("shoot", police.GetComponent<Animation>().playing);
		Assert.InRange(police.transform.eulerAngles.y, 60, 100);
		float health = GameObject.Find("HealthBar").transform.localScale.x;
		Run("wait 1");
		// Health keeps draining while the second officer shoots.
		Assert.True(GameObject.Find("HealthBar").transform.localScale.x < health);
	}

	[Fact]
	public void Bystanders_AndAnimalsStartMovingWhenThePlayerNears()
	{
		Level1();
		Run("axis Horizontal -1", "wait 0.1");
		// The civilian's hoMove turns on between 0.1 s and 0.2 s, once the player comes near
		// enough.
		Assert.False(Get<hoMove>("civilian").enabled);
		Run("wait 0.1");
		Assert.True(Get<hoMove>("civilian").enabled);
		Assert.Equal("Move_Walk225", Get<Animation>("civilian").playing);
		Run("wait 0.4");
		Assert.Equal("walk", Get<Animation>("civilian2").playing);

		Level1();
		Run("axis Horizontal 1", "wait 0.3");
		Assert.True(Get<hoMove>("goat11").enabled);
		Assert.Equal("walk", Get<Animation>("goat11").playing);
		// The goat starts walking at this distance, but the lion does not yet.
		Assert.False(Get<hoMove>("LION").enabled);
		Run("wait 1.65");
		// Bull2 starts between 1.95 s and 2.05 s of moving right.
		Assert.False(Get<hoMove>("Bull2").enabled);
		Run("wait 0.1");
		Assert.True(Get<hoMove>("Bull2").enabled);
		Assert.Equal("walk", Get<Animation>("Bull2").playing);
	}

	[Fact]
	public void Win_CashTargetEndsTheLevelWithPocketMoneyAndUnlocksTheNext()
	{
		Level1();
		// At 2.55 s of charging the level-1 target is not yet met; 0.1 s later it is.
		Run("axis Vertical 1", "wait 2.55");
		Assert.False(Active("TotalScore"));
		Run("wait 0.1", "axis Vertical 0");
		Assert.Equal("Total Score\n300", Text("TotalScore"));
		// The total score is paid into PocketMoney.
		Assert.Equal(300, Pref("PocketMoney"));
		Assert.False(Active("Joystick") || Active("fire"));
		Run("wait 5.1");
		// LevelCompleted appears between 5.1 s and 5.4 s after the total score.
		Assert.False(Active("LevelCompleted"));
		Run("wait 0.3");
		Assert.True(Active("LevelCompleted"));
		Assert.Equal("68", Get<UINController>("UINController").completedScoreText.text);
		// A win unlocks the next level.
		Assert.Equal(2, Pref("unlockedLevels"));
		Run("click Next");
		Assert.Equal("level2", Scene);
		// Next restores timeScale to 1 after the end screen stopped time.
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void Hud_PauseResumeControlModeMusicAndMenus()
	{
		Level1();
		Run("axis Vertical 1", "wait 0.4", "axis Vertical 0");
		// Interstitial shows are counted before pausing, because earlier shows may already be in
		// the log.
		int shown = Engine.Log.Count(l => l == "[Admob] InterstitialAd admob-interstitial-placeholder Show");
		Run("click Pause");
		Assert.True(Active("GamePaused"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("3", Get<UINController>("UINController").pausedScoreText.text);
		// Each pause shows exactly one interstitial.
		Assert.Equal(shown + 1, Engine.Log.Count(l => l == "[Admob] InterstitialAd admob-interstitial-placeholder Show"));
		Run("click Resume");
		Assert.False(Active("GamePaused"));
		Assert.True(Active("Joystick"));
		Run("click Buttons");
		// Each control-mode button sets its own flag, clears the others and disables itself until
		// another mode is picked.
		Assert.True(GamePlayValues.isButtonsConrtol && !GamePlayValues.isSteeringConrtol);
		Assert.False(Get<Button>("Buttons").interactable);
		Run("click Accelerometer");
		Assert.True(GamePlayValues.isAccelerometerConrtol && !GamePlayValues.isButtonsConrtol);
		Run("click Steering");
		Assert.True(GamePlayValues.isSteeringConrtol && Get<Button>("Accelerometer").interactable);
		Run("click On");
		// The music button swaps its sprite to MusicOff.
		Assert.Equal("MusicOff", Get<Button>("On").image.overrideSprite.name);
		Run("click MoreGames", "click Pause", "click Restart");
		Assert.True(Logged("OpenURL market://search?q=pub:Example Studio"));
		Assert.Equal("level1", Scene);
		// Restart reloads level1 with the pause flag cleared.
		Assert.False(GamePlayValues.isGamePaused);
		// The 0.1 s wait lets the requested load, which takes effect at the end of a frame, finish
		// before pausing again.
		Run("wait 0.1", "click Pause", "click Menu");
		Assert.Equal("UIMainMenu", Scene);
	}

	[Fact]
	public void Dialogs_MissionPauseResultsAndTheirButtons()
	{
		Start("level1");
		Run("wait 0.1");
		// The camera button and the pause button stay hidden until Play on the mission dialog.
		Assert.False(Active("CAMERA") || Active("btn_Paused"));
		Run("click Play");
		Assert.True(Active("CAMERA") && Active("btn_Paused"));
		Run("click btn_Paused");
		Assert.True(Active("Paused") && Active("AllBG"));
		Run("click Btn_Resume");
		Assert.False(Active("Paused"));
		Run("call GameDialogs Dia_Success");
		Assert.True(Logged("Sound complete played on GameDialogs"));
		Assert.True(Active("Success"));
		// A success sets LevelOpen to 3.
		Assert.Equal(3, Pref("LevelOpen"));
		Run("call GameDialogs Dia_Failed", "call GameDialogs Dia_TimesUp", "call GameDialogs Dia_GameOver");
		Assert.True(Logged("Sound fail played on GameDialogs"));
		Assert.True(Active("Failed") && Active("TimesUp") && Active("GameOver"));
		// Each failure dialog shows its own panel and turns CAMERA off.
		Assert.False(Active("CAMERA"));
		Assert.True(NoErrors);
		Run("click Btn_Restart");
		// Btn_Restart toggles GamePlayAd: 1 after the first restart, 0 after the second.
		Assert.Equal(1, Pref("GamePlayAd"));
		Run("wait 0.1", "call GameDialogs Dia_GameOver", "click Btn_Restart");
		Assert.Equal(0, Pref("GamePlayAd"));
		Run("wait 0.1", "call GameDialogs Dia_Success", "click Btn_Next");
		Assert.Equal("level2", Scene);
		Run("wait 0.1", "call GameDialogs Dia_Failed", "click Btn_Main");
		// Btn_Main goes back to the splash screen, not to the main menu.
		Assert.Equal("UISplashScreen", Scene);
	}

	[Fact]
	public void BullViewer_AnimationsSpeedModelAndMaterial()
	{
		Start("BullScene");
		// Previous from the first animation wraps round to BullDeath.
		Run("gui Previous animation");
		Assert.Equal("BullDeath", Get<GUIText>("AnimationText").text);
		Run("gui Next animation", "gui Next animation");
		Assert.Equal("BullGrazing", Get<GUIText>("AnimationText").text);
		Assert.Equal("BullGrazing", Get<Animator>("BullHigh").state);
		Run("slider 2");
		// The slider value becomes the animator's speed.
		Assert.Equal(2, Get<Animator>("BullHigh").speed);
		Run("gui Low Poly");
		Assert.True(Active("BullLow") && !Active("BullHigh"));
		Run("gui Next material");
		// Next goes from the starting material to BullMaterial2, and Next again wraps to
		// BullMaterial0, so there are three materials.
		Assert.Equal("BullMaterial2", Get<Renderer>("bull").material.name);
		Run("gui Next material");
		Assert.Equal("BullMaterial0", Get<Renderer>("bull").material.name);
		Run("gui Previous material");
		Assert.Equal("BullMaterial2", Get<Renderer>("bull").material.name);
		Run("gui Normal");
		Assert.True(Active("BullHigh") && !Active("BullLow"));
	}

	[Fact]
	public void Props_ForceHitRotorMouseLookAndSlider()
	{
		Level1();
		var barrel = GameObject.Find("barrel").transform;
		Run("tap barrel", "wait 1");
		// Tapping the barrel pushes it to z ≈ 28 within one second.
		Assert.Equal(28, barrel.position.z, 0);
		var rotor = GameObject.Find("rotor").transform;
		float angle = rotor.eulerAngles.y;
		Run("wait 0.1");
		// The rotor turns 60° per 0.1 s, that is 600° a second; adding 360 before the modulo keeps
		// the difference in range when the angle wraps past 0.
		Assert.Equal(60, (rotor.eulerAngles.y - angle + 360) % 360, 1);
		Run("axis Vertical -1", "wait 0.65");
		Assert.False(Active("crate"));
		// A full-speed hit from 0.65 s of reversing breaks the crate into a debris clone.
		Assert.True(Active("crate_debris(Clone)"));
		var fill = GameObject.Find("Fill").GetComponent<Image>();
		Assert.Equal(Color.yellow.ToString(), fill.color.ToString());
		float value = Get<Slider>("Slider").value;
		Run("wait 10");
		// The slider drops one unit per second, and its fill changes from yellow to green.
		Assert.Equal(value - 10, Get<Slider>("Slider").value, 1);
		Assert.Equal(Color.green.ToString(), fill.color.ToString());

		Level1();
		Run("axis Vertical -0.5", "wait 1.3");
		// At half input, 1.3 s covers about the same distance as 0.65 s at full input, but the
		// crate survives the slower hit.
		Assert.True(Active("crate"));

		Start("BullScene");
		Run("axis Mouse X 1", "wait 0.1");
		// Mouse X at 1 for 0.1 s turns the camera 90° in yaw.
		Assert.Equal(90, GameObject.Find("Main Camera").transform.eulerAngles.y, 1);
	}

	[Fact]
	public void AdLayer_EveryPublicCallRunsThroughTheStandInSdks()
	{
		Start(null);
		AdsManager.showAdmobIntrestitial();
		// A show before the networks are loaded leaves the interstitial unloaded; a show after
		// loading uses it up.
		Assert.False(AdsManager.isAdmobInterstitialLoaded());
		AdsManager.loadNetworks();
		Assert.True(AdsManager.isAdmobInterstitialLoaded());
		AdsManager.showAdmobIntrestitial();
		Assert.False(AdsManager.isAdmobInterstitialLoaded());
		AdsManager.loadAdmobIntrestitial();
		AdsManager.loadChartboostIntrestitial();
		AdsManager.showChartboostIntrestitial();
		// This interstitial declines to display, so no display line follows.
		Assert.True(Logged("FenvoLio shouldDisplayInterstitial @Default : False"));
		Assert.False(Logged("FenvoLio didDisplayInterstitial: Default"));
		AdNetwork_Admob.admobLoadBanner();
		AdNetwork_Admob.admobShowBanner();
		AdNetwork_Admob.admobHideBanner();
		AdNetwork_Admob.admobDestroyBanner();
		Assert.True(Logged("FenvoLio HandleAdLoaded event received."));
		AdNetwork_Heyzap.heyzapFetchInterstitial();
		AdNetwork_Heyzap.heyzapShowInterstitial();
		Assert.True(Logged("FenvoLio In Hide"));
		AdNetwork_Heyzap.heyzapShowVedio();
		// A video show before any fetch logs nothing.
		Assert.False(Logged("[Heyzap] HZVideoAd Show"));
		AdNetwork_Heyzap.heyzapFetchVedio();
		AdNetwork_Heyzap.heyzapShowVedio();
		AdNetwork_Heyzap.heyzapFetchIncentivized();
		AdNetwork_Heyzap.heyzapShowIncentivized();
		Assert.True(Logged("[Heyzap] HZIncentivizedAd Show"));
		AdNetwork_Leadbolt.leadboltShowInterstitial();
		Assert.True(Logged("FenvoLio onModuleClosed:inapp"));
		AdNetwork_StartApp.startAppShowInterstitial();
		Assert.True(Logged("FenvoLio adHidden AdDisplay"));
		AdNetwork_StartApp.startAppLoadRewarded();
		AdNetwork_StartApp.startAppLRewarded();
		// Reading the flag after each call gives true after the first rewarded call and false
		// after the second.
		Assert.True(AdNetwork_StartApp.isStartAppRewardedCompleted());
		AdNetwork_StartApp.startAppLRewarded();
		Assert.False(AdNetwork_StartApp.isStartAppRewardedCompleted());
		AdNetwork_StartApp.startAppLoadBanner();
		AdNetwork_StartApp.startAppShowBanner();
		AdNetwork_StartApp.startAppHideBanner();
		AdNetwork_StartApp.startAppRemoveBanner();
		AdNetwork_StartApp.startAppShowSplash();
		AdNetwork_StartApp.startAppLoadInterstitial();
		AdNetwork_StartApp.startAppOnExit("game");
		// The first exit call does not quit; the second does.
		Assert.False(Engine.HasQuit);
		AdNetwork_StartApp.startAppOnExit("game");
		Assert.True(Engine.HasQuit);
		Assert.True(NoErrors);
	}
}
