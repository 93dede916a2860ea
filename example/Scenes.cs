/*
 * Register binds each scene index to a name and a builder method. Each builder makes plain
 * GameObjects through the helpers Make, At, Label, Button, PlayButton and Disabled, then hands
 * them to the scene's handler script by assigning its public fields. Objects that scripts look for
 * by name or tag get fixed names and tags here, and objects that must start hidden are made
 * inactive. In the gameplay scene every level script is added disabled to the LevelHandler object.
 * One soldier from SoldierPrefab serves both as the template passed to the spawners and as the
 * source of five hidden copies that several level scripts share.
 */
using System;
using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Builds the game's four scenes in code, with the objects that the scripts look up by name, tag and
/// field. Art is a blank placeholder: a named object, an empty clip or material.
/// </summary>
public static class Scenes {

	/// <summary>
	/// These are the indices given to Engine.RegisterScene in Register, so a scene is asked for by
	/// number: 0 is the loading scene and 3 is gameplay.
	/// </summary>
	public const int Loading = 0;
	public const int Menu = 1;
	public const int LevelSelection = 2;
	public const int Gameplay = 3;

	/// <summary>
	/// The order matters. BuildMenu makes one inactive object per entry in this order for myGuns.
	/// BuildGameplay uses entry 0 for level.M24Gun and entry 1 for the second gun, so Guns[0] and
	/// Guns[1] follow it too.
	/// </summary>
	public static readonly string[] GunNames = { "M24", "Dragunov", "Barrett", "AssaultRifle" };

	public static void Register()
	{
		// The builders are passed as method groups and are not called here; each runs only when
		// Engine invokes it for its scene.
		Engine.RegisterScene(Loading, "levelLoading", BuildLoading);
		Engine.RegisterScene(Menu, "MainMenu", BuildMenu);
		Engine.RegisterScene(LevelSelection, "LevelSelection", BuildLevelSelection);
		Engine.RegisterScene(Gameplay, "Gameplay", BuildGameplay);
	}

	/// <summary>
	/// The object is named, tagged and parented (a null parent leaves it at the root) before
	/// SetActive. Passing active false is how panels, guns and data objects start hidden, which
	/// also keeps them out of GameObject.Find and tag searches until they are activated.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
	{
		var go = new GameObject(name);
		go.tag = tag;
		if (parent) go.transform.SetParent(parent.transform);
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// This sets the world position and returns the same object, so it can wrap a Make call. For
	/// example, At(Make("MainCamera", player, ...), 0, 2, 0) places the camera 2 units above the
	/// origin.
	/// </summary>
	static GameObject At(GameObject go, float x, float y, float z)
	{
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// The script is switched off right after it is added, so Update and the other per-frame
	/// callbacks do not run until something sets enabled. The new() constraint matches the one on
	/// GameObject.AddComponent&lt;T&gt; in this program.
	/// </summary>
	static T Disabled<T>(GameObject go) where T : MonoBehaviour, new()
	{
		T script = go.AddComponent<T>();
		script.enabled = false;
		return script;
	}

	/// <summary>
	/// This returns the UILabel rather than its object, so callers reach the object through
	/// label.gameObject, as the coins label does.
	/// </summary>
	static UILabel Label(string name, GameObject parent, string text = "", bool active = true)
	{
		UILabel label = Make(name, parent, active).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	/// <summary>
	/// It is called once per scene on that scene's handler object, so each scene gets its own
	/// AudioSource and SoundPlayerScript, with the clips set here.
	/// </summary>
	static void Sounds(GameObject go)
	{
		go.AddComponent<AudioSource>().clip = new AudioClip("music");
		SoundPlayerScript player = go.AddComponent<SoundPlayerScript>();
		player.buttonClickSound = new AudioClip("buttonClick");
		player.enemyFireSound = new AudioClip("enemyFire");
	}

	public static void BuildLoading()
	{
		Make("Loading").AddComponent<levelLoadingScc>();
	}

	public static void BuildMenu()
	{
		GameObject handlerObj = Make("MenuHandler");
		MenuHandler menu = handlerObj.AddComponent<MenuHandler>();
		handlerObj.AddComponent<SoundHandler>();
		Sounds(handlerObj);

		// Only MainMenuPanel starts active. DiamondPanel and CoinsPanel are children of
		// storeCommonPanel, so each shows only when it and storeCommonPanel are both active.
		menu.MainMenuPanel = Make("MainMenuPanel");
		menu.ExitDialogPanel = Make("ExitDialogPanel", null, false);
		menu.SettingPanel = Make("SettingPanel", null, false);
		menu.weaponsPanel = Make("WeaponsPanel", null, false);
		menu.weaponsPanel.AddComponent<Animation>();
		menu.storeCommonPanel = Make("StoreCommonPanel", null, false);
		menu.DiamondPanel = Make("DiamondPanel", menu.storeCommonPanel, false);
		menu.coinsPanel = Make("CoinsPanel", menu.storeCommonPanel, false);

		// These buttons are kept in no field. Each one is only a named child of its panel that
		// carries MenuButtonClicks.
		foreach (string name in new[] { "btnPlay", "btnOption", "btnStore", "btnExit", "btnWeapons", "btnRate", "btnMore", "btnMail" })
			Button(name, menu.MainMenuPanel);
		foreach (string name in new[] { "btnBack", "btnBackOption" })
			Button(name, menu.SettingPanel);
		// In each on/off pair only the on button starts active; soundOf and musicOf are made
		// inactive.
		menu.SoundOnBtn = Button("soundOn", menu.SettingPanel);
		menu.SoundOffBtn = Button("soundOf", menu.SettingPanel, false);
		menu.MusicOnBtn = Button("musicOn", menu.SettingPanel);
		menu.MusicOffBtn = Button("musicOf", menu.SettingPanel, false);
		Button("btnNo", menu.ExitDialogPanel);
		Button("btnYes", menu.ExitDialogPanel);
		foreach (string name in new[] { "btnDiamond", "btnCoins", "btnBackDiamond" })
			Button(name, menu.storeCommonPanel);

		// The weapons panel opens with btnRight and btnEquip showing and with btnLeft and btnBuy
		// hidden.
		menu.rightArrowBtn = Button("btnRight", menu.weaponsPanel);
		menu.leftArrowBtn = Button("btnLeft", menu.weaponsPanel, false);
		menu.equipButton = Button("btnEquip", menu.weaponsPanel);
		menu.buyButton = Button("btnBuy", menu.weaponsPanel, false);
		Button("btnBackWeapon", menu.weaponsPanel);
		Label("WarningLabel", menu.weaponsPanel);
		Label("priceLabel", menu.weaponsPanel);
		// The array is sized from GunNames, so it holds four inactive children of the weapons
		// panel, index for index with GunNames.
		menu.myGuns = new GameObject[GunNames.Length];
		for (int i = 0; i < GunNames.Length; i++)
			menu.myGuns[i] = Make(GunNames[i], menu.weaponsPanel, false);

		// The MainCamera tag is what lets Camera.main find this camera.
		GameObject movingCamera = Make("MovingCamera", null, true, "MainCamera");
		movingCamera.AddComponent<Camera>();
		movingCamera.AddComponent<CameraSmoothiness>();

		// There are three points on z = 20 at x = -10, 0 and 10; for example, i = 2 gives -10 + 10
		// * 2 = 10.
		for (int i = 0; i < 3; i++)
			At(Make("MenuWalkPoint" + i, null, true, "MenuWalkPoint"), -10 + 10 * i, 0, 20);
		for (int i = 0; i < 2; i++)
		{
			// There are two walkers at x = 0 and x = 5. Each one's MenuWalkEnemy gets PointsTag
			// set to the tag the walk points above carry.
			GameObject walker = At(Make("MenuWalker" + i), 5 * i, 0, 10);
			walker.AddComponent<NavMeshAgent>();
			walker.AddComponent<Animator>();
			walker.AddComponent<MenuWalkEnemy>().PointsTag = "MenuWalkPoint";
		}
	}

	/// <summary>
	/// This is the menu's button maker. PlayButton is the gameplay counterpart and adds
	/// ButtonClicksForGamePlay instead of MenuButtonClicks.
	/// </summary>
	static GameObject Button(string name, GameObject parent, bool active = true)
	{
		GameObject button = Make(name, parent, active);
		button.AddComponent<MenuButtonClicks>();
		return button;
	}

	public static void BuildLevelSelection()
	{
		GameObject handlerObj = Make("LevelHandler");
		SelectionHandler selection = handlerObj.AddComponent<SelectionHandler>();
		Sounds(handlerObj);

		selection.myPanel = Make("LevelPanel");
		// Both arrays have 30 slots and are filled index for index: button i is named i + 1 (1 to
		// 30), and its child Lock(i + 1) is stored in allLocks[i].
		selection.allLevelsBtn = new GameObject[30];
		selection.allLocks = new GameObject[30];
		for (int i = 0; i < 30; i++)
		{
			selection.allLevelsBtn[i] = Make("" + (i + 1), selection.myPanel);
			selection.allLevelsBtn[i].AddComponent<LevelButton>();
			selection.allLocks[i] = Make("Lock" + (i + 1), selection.allLevelsBtn[i]);
			selection.allLocks[i].AddComponent<UISprite>();
		}
		// The first page shows: the left arrow is hidden, as MoveLeft leaves it there.
		foreach (string name in new[] { "btnRightArrow", "btnLeftArrow" })
		{
			GameObject arrow = Make(name, null, name == "btnRightArrow");
			arrow.AddComponent<Animation>();
			arrow.AddComponent<LevelSelectionButtonClicks>();
			// The field is chosen from the active flag set just above. btnRightArrow is the only
			// arrow made active, so it lands in rightArrowBtn and the other lands in leftArrowBtn.
			// Both arrows sit at the root, not under the level panel.
			if (arrow.activeSelf) selection.rightArrowBtn = arrow; else selection.leftArrowBtn = arrow;
		}

		// The path's UISprite and its handler share the Path object under the level panel. The
		// PathEnd child starts hidden.
		GameObject pathObj = Make("Path", selection.myPanel);
		LevelSelectionPathHandler path = pathObj.AddComponent<LevelSelectionPathHandler>();
		path.path = pathObj.AddComponent<UISprite>();
		path.childSprite = Make("PathEnd", pathObj, false);
		path.needToFillValueTo = 0.5f;
		path.fillingAmount = 0.01f;

		// The coins label is made at the root, and ShowTotalCoins goes on the label's own object.
		Label("CoinsLabel", null).gameObject.AddComponent<ShowTotalCoins>();
	}

	/// <summary>
	/// The gameplay scene for every level: ScriptEnabler picks the level script by "CurrentLevel".
	/// </summary>
	public static void BuildGameplay()
	{
		GameObject handlerObj = Make("LevelHandler");
		LevelHandler level = handlerObj.AddComponent<LevelHandler>();
		handlerObj.AddComponent<ScoreScript>();
		handlerObj.AddComponent<TotalPointsScript>();
		Sounds(handlerObj);
		// LevelHandler gets two skybox materials, in day then dusk order.
		level.allSkyBox = new[] { new Material("skyDay"), new Material("skyDusk") };

		// The player, its camera and guns.
		GameObject player = At(Make("Player", null, true, "Player"), 0, 0, 0);
		level.Player = player;
		GunHanddle guns = player.AddComponent<GunHanddle>();
		player.AddComponent<FPSInputController>();
		player.AddComponent<FPSController>();
		player.AddComponent<PlayerHealth>();
		// The camera is a child of Player and carries the MainCamera tag, so Camera.main resolves
		// to it in this scene. Since Player stands at the origin, its world position (0, 2, 0) is
		// also its offset from the player.
		GameObject cameraObj = At(Make("MainCamera", player, true, "MainCamera"), 0, 2, 0);
		cameraObj.AddComponent<Camera>();
		Disabled<UltraRedRayCamera>(cameraObj);
		// GunView sits under the camera, half a unit ahead of it at the same height.
		level.gunView = At(Make("GunView", cameraObj), 0, 2, 0.5f);
		level.fpsMain = Make("FPSMain", player);
		// Both guns are inactive children of FPSMain tagged myGuns, so a tag search for myGuns
		// finds neither until one of them is activated.
		level.M24Gun = Make(GunNames[0], level.fpsMain, false, "myGuns");
		GameObject secondGun = Make(GunNames[1], level.fpsMain, false, "myGuns");
		// A head shot (triple damage) kills a soldier of 100 hp; one body shot does not.
		guns.Guns = new[] { level.M24Gun.AddComponent<Gun>(), secondGun.AddComponent<Gun>() };
		// The two guns differ only in Damage, and both get HitForce 10.
		guns.Guns[0].Damage = 40;
		guns.Guns[1].Damage = 60;
		guns.Guns[0].HitForce = guns.Guns[1].HitForce = 10;
		// FirePointt is made at the root, not under the player, one unit ahead of the camera's
		// height.
		At(Make("FirePointt"), 0, 2, 1);

		// The panels and their buttons.
		level.HudPanel = Make("HudPanel", null, false);
		foreach (string name in new[] { "btnPause", "switchGun", "btnNightVision" })
			PlayButton(name, level.HudPanel);
		level.btnSingleFire = PlayButton("btnFire", level.HudPanel);
		level.zoomButton = PlayButton("btnZoom", level.HudPanel);
		// The burst-fire button starts inactive, and its BurstFiree script is also disabled, so
		// both must be switched on before it acts.
		level.btnBurstFire = Make("btnBurstFire", level.HudPanel, false);
		Disabled<BurstFiree>(level.btnBurstFire);
		GameObject breath = Make("btnBreath", level.HudPanel);
		breath.AddComponent<UIButton>();
		breath.AddComponent<Animation>();
		breath.AddComponent<breathHandler>();
		// The mode buttons call LevelHandler methods directly through onClick. They are the only
		// HUD buttons wired this way instead of through ButtonClicksForGamePlay.
		Make("btnBurstMode", level.HudPanel).AddComponent<UIButton>().onClick.Add(level.EnableBurstFireButton);
		Make("btnSingleMode", level.HudPanel).AddComponent<UIButton>().onClick.Add(level.EnableSingleFireButton);

		level.PauseGamePanel = Make("PausePanel", null, false);
		foreach (string name in new[] { "btnResume", "btnHome", "btnRetry" })
			PlayButton(name, level.PauseGamePanel);
		level.FailedPanel = Make("FailedPanel", null, false);
		// A btnHome is made under both PausePanel and FailedPanel, so a search by that name can
		// match either one while both are active.
		foreach (string name in new[] { "btnReplay", "btnHome" })
			PlayButton(name, level.FailedPanel);
		level.MissionCompletePanel = Make("MissionCompletePanel", null, false);
		foreach (string name in new[] { "btnNext", "btnMore" })
			PlayButton(name, level.MissionCompletePanel);
		// ObjectivePanel is the only gameplay panel that starts active; its btnMissionStart also
		// carries ZoomOnStart.
		level.ObjectivePanel = Make("ObjectivePanel");
		PlayButton("btnMissionStart", level.ObjectivePanel).AddComponent<ZoomOnStart>();
		// This label is handed to ScriptEnabler below as missionBriefLabel.
		UILabel brief = Label("MissionBrief", level.ObjectivePanel);
		level.congratulationsPanel = Make("CongratulationsPanel", null, false);
		// These overlays all start hidden and are reached only through the LevelHandler fields
		// they are assigned to.
		level.SpBlack = Make("SpBlack", null, false);
		level.RedBlood = Make("RedBlood", null, false);
		level.playerHitImage = Make("PlayerHitImage", null, false);
		level.btnFbShare = Make("btnFbShare", null, false);
		level.sliderr = Make("Slider", null, false);

		// The action camera and the points the enemies use.
		GameObject actionCam = Make("ActionCamera");
		actionCam.AddComponent<AS_ActionCamera>();
		actionCam.AddComponent<AP_BulletFollowPreset>();
		// There are six points on z = 130 from x = -50 to 50 in steps of 20 (i = 5 gives -50 + 100
		// = 50). The soldier's patroling script is given this same tag in SoldierPrefab.
		for (int i = 0; i < 6; i++)
			At(Make("EnemyGenPos" + i, null, true, "EnemyGenPos"), -50 + 20 * i, 0, 130);
		At(Make("AttackPos0", null, true, "AttackPos"), -10, 0, 100);
		At(Make("AttackPos1", null, true, "AttackPos"), 10, 0, 100);
		// There are three points on z = 200 at x = -60, 0 and 60.
		for (int i = 0; i < 3; i++)
			At(Make("DestinationPoint" + i, null, true, "DestinationPoint"), -60 + 60 * i, 0, 200);
		At(Make("HidePoint0", null, true, "hideP"), -20, 0, 110);
		At(Make("HidePoint1", null, true, "hideP"), 20, 0, 110);
		At(Make("humanHome"), 80, 0, 160);
		// genPosition starts inactive and is handed to Level12Sc later.
		GameObject genPosition = At(Make("genPosition", null, false), -80, 0, 160);

		// The same soldier reference is given directly to most spawners, and it is also the
		// original of the hidden copies below.
		GameObject soldier = SoldierPrefab();
		GameObject[] hidden = new GameObject[5];
		for (int i = 0; i < hidden.Length; i++)
		{
			// There are five copies on z = 120 from x = -40 to 40, named HiddenSoldier1 to
			// HiddenSoldier5. Each is deactivated right after it is made.
			hidden[i] = UnityEngine.Object.Instantiate(soldier, new Vector3(-40 + 20 * i, 0, 120), Quaternion.identity);
			hidden[i].name = "HiddenSoldier" + (i + 1);
			hidden[i].SetActive(false);
		}

		// The level scripts, all disabled until ScriptEnabler picks one.
		ScriptEnabler enabler = handlerObj.AddComponent<ScriptEnabler>();
		enabler.missionBriefLabel = brief;
		// Index i holds the text for level i + 1: index 0 reads "Level 1: ...", and index 29 reads
		// "Level 30: ...".
		enabler.allMissionStatments = new string[30];
		for (int i = 0; i < 30; i++)
			enabler.allMissionStatments[i] = "Level " + (i + 1) + ": eliminate every enemy in sight.";
		// This array has 11 entries. Entries 0 to 7 name Level1Spawner to Level8Spawner, and
		// entries 8 to 10 all name EnemyGenRandoml.
		enabler.allClasses = new[] { "Level1Spawner", "Level2Spawner", "Level3Spawner", "Level4Spawner", "Level5Spawner",
			"Level6Spawner", "Level7Spawner", "Level8Spawner", "EnemyGenRandoml", "EnemyGenRandoml", "EnemyGenRandoml" };
		// One PlayerNewPosition object is shared by every level script that takes a new player
		// position.
		GameObject newPosition = Make("PlayerNewPosition");

		// Every level script below is added through Disabled to handlerObj, so they share that
		// object and all start off. Field names differ from class to class, such as lvlData,
		// lvl2Data, level13Pos and myData.
		Level1Spawner l1 = Disabled<Level1Spawner>(handlerObj);
		l1.lvlData = Make("Level1Data", null, false);
		// Level1Spawner gets the first hidden copy, while most later spawners get the soldier
		// template itself.
		l1.myEnemy = hidden[0];
		Level2Spawner l2 = Disabled<Level2Spawner>(handlerObj);
		l2.lvl2Data = Make("Level2Data", null, false);
		l2.player = player;
		l2.newPosition = newPosition;
		// Level2Spawner alone takes its enemy as an array, which here holds just the template.
		l2.my_Enemy = new[] { soldier };
		Level3Spawner l3 = Disabled<Level3Spawner>(handlerObj);
		l3.lvlData = Make("Level3Data", null, false);
		l3.player = player;
		l3.newPosition = newPosition;
		l3.my_Enemy = soldier;
		Level4Spawner l4 = Disabled<Level4Spawner>(handlerObj);
		l4.lvlData = Make("Level4Data", null, false);
		l4.player = player;
		l4.newPosition = newPosition;
		l4.hut_enemy = soldier;
		l4.hut1Pos = At(Make("Hut1Pos"), -15, 0, 120);
		l4.hut2Pos = At(Make("Hut2Pos"), 15, 0, 120);
		Level5Spawner l5 = Disabled<Level5Spawner>(handlerObj);
		l5.lvlData = Make("Level5Data", null, false);
		l5.player = player;
		l5.newPosition = newPosition;
		l5.my_Enemy = soldier;
		l5.hut_enemy = soldier;
		// Level5Spawner reuses the Hut1Pos object made for Level4Spawner instead of getting a
		// position of its own.
		l5.hutPos = l4.hut1Pos;
		Level6Spawner l6 = Disabled<Level6Spawner>(handlerObj);
		l6.lvlData = Make("Level6Data", null, false);
		l6.player = player;
		l6.newPosition = newPosition;
		l6.my_Enemy = soldier;
		Level7Spawner l7 = Disabled<Level7Spawner>(handlerObj);
		l7.lvlData = Make("Level7Data", null, false);
		l7.player = player;
		l7.newPosition = newPosition;
		l7.my_Enemy = soldier;
		Level8Spawner l8 = Disabled<Level8Spawner>(handlerObj);
		l8.lvlData = Make("Level8Data", null, false);
		l8.player = player;
		l8.newPosition = newPosition;
		l8.my_Enemy = soldier;
		// EnemyGenRandoml gets only the soldier template; no data object or position is assigned
		// here.
		Disabled<EnemyGenRandoml>(handlerObj).Enemy = soldier;

		Level12Sc l12 = Disabled<Level12Sc>(handlerObj);
		// These three inactive HumanHome objects are separate from the active humanHome made
		// earlier.
		l12.humanHome1 = Make("HumanHome1", null, false);
		l12.humanHome2 = Make("HumanHome2", null, false);
		l12.humanHome3 = Make("HumanHome3", null, false);
		l12.genPosition = genPosition;
		l12.myEnemy = soldier;
		// GenPos at (0, 0, 140) is made once and shared with Level13Sc and Level15Sc.
		l12.genPos = At(Make("GenPos"), 0, 0, 140);
		Level13Sc l13 = Disabled<Level13Sc>(handlerObj);
		l13.level13Pos = Make("Level13Data", null, false);
		l13.myEnemy = soldier;
		l13.genPos = l12.genPos;
		l13.PlayernewPos = newPosition;
		l13.myPlayer = player;
		Level14Sc l14 = Disabled<Level14Sc>(handlerObj);
		l14.myData = Make("Level14Data", null, false);
		// Several level scripts share the same hidden soldiers. Level14Sc gets all five, Level16
		// the first three, Level22Sc and Level26Script overlap on hidden[0] and hidden[1], and
		// Level28Script overlaps Level23Sc on hidden[3].
		l14.myEnemy1 = hidden[0];
		l14.myEnemy2 = hidden[1];
		l14.myEnemy3 = hidden[2];
		l14.myEnemy4 = hidden[3];
		l14.myEnemy5 = hidden[4];
		Level15Sc l15 = Disabled<Level15Sc>(handlerObj);
		l15.level15Pos = Make("Level15Data", null, false);
		l15.myEnemy = soldier;
		l15.genPos = l12.genPos;
		l15.PlayernewPos = newPosition;
		l15.myPlayer = player;
		Level16 l16 = Disabled<Level16>(handlerObj);
		l16.myData = Make("Level16Data", null, false);
		l16.myEnemy1 = hidden[0];
		l16.myEnemy2 = hidden[1];
		l16.myEnemy3 = hidden[2];
		l16.newPosition = newPosition;
		l16.myPlayer = player;
		Level17Sc l17 = Disabled<Level17Sc>(handlerObj);
		l17.lvlData = Make("Level17Data", null, false);
		// The dummy laptop and bomb start active, while the real Laptop and Bomb start inactive.
		l17.dummyLaptop = Make("DummyLaptop");
		l17.dummyBomb = Make("DummyBomb");
		l17.realLaptop = Make("Laptop", null, false);
		l17.realBomb = Make("Bomb", null, false);
		l17.newPosition = newPosition;
		l17.myPlayer = player;
		Disabled<Level22Sc>(handlerObj).allEnemies = new[] { hidden[0], hidden[1] };
		Disabled<Level23Sc>(handlerObj).allEnemies = new[] { hidden[2], hidden[3] };
		Level26Script l26 = Disabled<Level26Script>(handlerObj);
		l26.myData = Make("Level26Data", null, false);
		l26.allEnemies = new[] { hidden[0], hidden[1], hidden[2] };
		Level27Sc l27 = Disabled<Level27Sc>(handlerObj);
		l27.myData = Make("Level27Data", null, false);
		l27.playerNewPos = newPosition;
		l27.myPlayer = player;
		l27.myEnemy = soldier;
		Level28Script l28 = Disabled<Level28Script>(handlerObj);
		l28.allEnemies = new[] { hidden[3], hidden[4] };
		l28.PlayerNewPos = newPosition;
		l28.myPlayer = player;

		TimerScript timer = Disabled<TimerScript>(handlerObj);
		// The timer's sprites and ring start inactive under HudPanel. The label is active itself
		// but stays hidden while HudPanel is inactive.
		timer.timerBG = Make("TimerBG", level.HudPanel, false).AddComponent<UISprite>();
		timer.redBG = Make("RedBG", level.HudPanel, false).AddComponent<UISprite>();
		timer.timerRing = Make("TimerRing", level.HudPanel, false);
		timer.timerLabel = Label("TimerLabel", level.HudPanel);
		// gameTime is set to 60 on the disabled TimerScript.
		timer.gameTime = 60;
	}

	static GameObject PlayButton(string name, GameObject parent)
	{
		// This is the gameplay twin of Button, with ButtonClicksForGamePlay as the click script.
		GameObject button = Make(name, parent);
		button.AddComponent<ButtonClicksForGamePlay>();
		return button;
	}

	/// <summary>
	/// The example's one enemy: a soldier that patrols the spawn points and wakes into EnemyAI on
	/// the first shot. Its head takes triple damage; its fire point shoots at the player.
	/// </summary>
	public static GameObject SoldierPrefab()
	{
		GameObject soldier = Engine.Prefab("Soldier");
		soldier.tag = "Enemy";
		// The body collider has radius 0.8. The head below gets its own collider of radius 0.4, so
		// a hit near the head can touch either one.
		soldier.AddComponent<NavMeshAgent>();
		soldier.AddComponent<Animator>();
		soldier.AddComponent<Collider>().radius = 0.8f;
		// The tag matches the six EnemyGenPos points made in BuildGameplay.
		soldier.AddComponent<patroling>().PointsTag = "EnemyGenPos";
		soldier.AddComponent<Status>();
		Hit_Body body = soldier.AddComponent<Hit_Body>();
		body.Sounds = new[] { new AudioClip("bodyHit") };
		// The bullet camera is a separate prefab with BulletCameraaaScript, handed to the body hit
		// script as myBullet.
		GameObject bulletCam = Engine.Prefab("BulletCamera");
		bulletCam.AddComponent<BulletCameraaaScript>();
		body.myBullet = bulletCam;

		// The head is tagged Head_Shot. At sets its world position after it is parented to the
		// soldier.
		GameObject head = At(Make("Head", soldier, true, "Head_Shot"), 0, 1.7f, 0);
		head.AddComponent<Collider>().radius = 0.4f;
		head.AddComponent<Hit_Head>().Sounds = new[] { new AudioClip("headHit") };

		// The fire point starts inactive, and its lineHandler is given the EnemyBullet prefab.
		GameObject firePoint = At(Make("FirePoint", soldier, false), 0, 1.5f, 0.5f);
		firePoint.AddComponent<lineHandler>().bullet = Engine.Prefab("EnemyBullet");
		EnemyAI ai = Disabled<EnemyAI>(soldier);
		// myAnimator is given the soldier GameObject itself. EnemyAI stays disabled on both the
		// template and every copy made from it.
		ai.myAnimator = soldier;
		ai.firePoint = firePoint;
		return soldier;
	}
}
