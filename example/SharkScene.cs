/*
 * Builds the whole scene in code: a camera, the manager objects, the sea, and the boat with its
 * guns. It also makes a shark trap, four waypoints, every UI screen with its buttons, and the
 * prefabs the game instantiates later. The helpers at the bottom make the pieces. Obj places an
 * object under a parent at a local position, Inactive hides it, and Art and Sprited attach blank,
 * named sprites. Button wires a tk2dUIItem to send a method name to a manager's object, and Prefab
 * hands a new object to Host. Manager fields are filled as an inspector would fill them, and later
 * lines read objects that earlier lines stored.
 */
using System.Reflection;
using UnityEngine;

/// <summary>
/// The game's one scene, built in code as the editor would have saved it: objects, components,
/// inspector values, prefabs and buttons. Art is blank placeholder sprites named after their use.
/// The screen is 30 x 20 world units around the origin; the UI sits at z -5, nearer the camera than
/// the sea.
/// </summary>
public static class SharkScene
{
	public static void Build()
	{
		// The camera at z -10 looks toward the UI at -5 and the sea behind it; the MainCamera tag
		// is what Camera.main finds, and FishHunter uses Camera.main to turn taps into world
		// points.
		GameObject cam = Obj("Main Camera", null, 0, 0, -10);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();

		// Managers. GameManager is created first so that its Start runs before the others.
		GameManager gm = Obj("GameManager", null, 0, 0, 0).AddComponent<GameManager>();
		PowerUpScript power = Obj("PowerUps", null, 0, 0, 0).AddComponent<PowerUpScript>();
		Obj("ScoreManager", null, 0, 0, 0).AddComponent<ScoreManager>();
		UIManager ui = Obj("UIManager", null, 0, 0, 0).AddComponent<UIManager>();
		WeaponManager wm = Obj("WeaponManager", null, 0, 0, 0).AddComponent<WeaponManager>();
		SoundManager sm = Obj("SoundManager", null, 0, 0, 0).AddComponent<SoundManager>();
		WaveManager wave = Obj("WaveManager", null, 0, 0, 0).AddComponent<WaveManager>();
		ThamesManager thames = Obj("ThamesManager", null, 0, 0, 0).AddComponent<ThamesManager>();
		APPlovinAdManager appLovin = Obj("AppLovinAdManager", null, 0, 0, 0).AddComponent<APPlovinAdManager>();
		CBAdManager chartboost = Obj("CBAdManager", null, 0, 0, 0).AddComponent<CBAdManager>();
		Obj("LeaderBoard", null, 0, 0, 0).AddComponent<SharkLeaderBoard>().LeaderBoardID = "shark_high_scores";
		// Reflection gives every public AudioSource field of SoundManager its own child object,
		// named after the field, so a new sound field gets a source without any change here; the
		// sources sit at z -10 with the camera.
		foreach (FieldInfo f in typeof(SoundManager).GetFields())
			if (f.FieldType == typeof(AudioSource)) f.SetValue(sm, Obj(f.Name, sm.gameObject, 0, 0, -10).AddComponent<AudioSource>());
		// These four fields must already be filled by the loop above; the other sources keep
		// Unity's default of playing once.
		foreach (AudioSource music in new[] { sm.mainMenuSoundRef, sm.levelSelectionSoundRef, sm.gamePlaySoundRef, sm.instructionPanelSoundRef })
			music.loop = true;

		// The sea, the boat and its guns.
		thames.BackGroundImg = Sprited(Obj("Background", null, 0, 0, 5), "sea");
		thames.RightWaterImage = Obj("RightWater", null, 10, 0, 4);
		// The map-specific water and cliff objects start hidden.
		thames.sandyWater = Inactive(Obj("SandyWater", null, 0, 0, 4));
		thames.sinkholeWater = Inactive(Obj("SinkholeWater", null, 0, 0, 4));
		thames.irelandCliffsCliffe = Inactive(Obj("IrelandCliff", null, 0, 9, 4));
		thames.fijiIslands = Art("fiji islands");
		thames.cubanShore = Art("cuban shore");
		thames.devilsEye = Art("devils eye");
		thames.caribbeanWaters = Art("caribbean waters");
		thames.irelandCliffs = Art("ireland cliffs");

		// The boat sits at z -1.5, the plane shared by the trap, the waypoints and the spawned
		// barrels, so their colliders meet it; PlayerHelthDecrise checks the Player tag before
		// stopping a shark.
		GameObject boat = Obj("Boat", null, 0, -1, -1.5f);
		boat.tag = "Player";
		boat.AddComponent<BoxCollider>().size = new Vector3(3, 2, 1);
		boat.AddComponent<BoatPlayer>();
		thames.Boat = boat;
		// Gun holds FishHunter, and LeftSide is the part that turns; the fire position, muzzle
		// flash and the four weapon models hang from LeftSide, so they turn with it.
		FishHunter hunter = Obj("Gun", boat, 0, 0.5f, 0).AddComponent<FishHunter>();
		hunter.LeftSide = Obj("LeftSide", hunter.gameObject, 0, 0, 0);
		// Kept for GameManager.GunFirePosition, which is set further down.
		Transform gunFirePosition = Obj("GunFirePosition", hunter.LeftSide, 0, 1, 0).transform;
		hunter.FirePartical = Inactive(Obj("MuzzleFlash", hunter.LeftSide, 0, 1.2f, 0));
		// All four models start hidden; FishHunter.SelectedWeapons turns on the one that matches
		// the equipped gun.
		wm.defaultGun = Inactive(Obj("DefaultGunModel", hunter.LeftSide, 0, 0, 0));
		wm.calibarRifles = Inactive(Obj("CalibarRifleModel", hunter.LeftSide, 0, 0, 0));
		wm.grenadLounchers = Inactive(Obj("GrenadeLauncherModel", hunter.LeftSide, 0, 0, 0));
		wm.harpoon = Inactive(Obj("HarpoonModel", hunter.LeftSide, 0, 0, 0));
		// SentryGunScript treats the first child of SentryBarrel as the muzzle, so SentryMuzzle
		// must be created before SentryFlash.
		SentryGunScript sentry = Obj("SentryGun", boat, 1.2f, 0, 0).AddComponent<SentryGunScript>();
		sentry.SentryGunObj = Obj("SentryBarrel", sentry.gameObject, 0, 0, 0);
		Obj("SentryMuzzle", sentry.SentryGunObj, 0, 0.6f, 0);
		sentry.SentryFirePartical = Inactive(Obj("SentryFlash", sentry.SentryGunObj, 0, 0.8f, 0));

		GameObject trap = Obj("SharkTrap", null, -6, -3, -1.5f);
		trap.AddComponent<BoxCollider>().size = new Vector3(3, 3, 1);
		// isTrigger lets sharks pass into the trap while still raising trigger events.
		trap.GetComponent<BoxCollider>().isTrigger = true;
		trap.AddComponent<DestroySharksTrigger>();
		// The corners of a 16 by 13 rectangle around the boat, from x -8 to 8 and y 6 to -7;
		// GameManager and the white shark get them in this order.
		Transform[] waypoints = {
			Obj("Waypoint0", null, -8, 6, -1.5f).transform, Obj("Waypoint1", null, 8, 6, -1.5f).transform,
			Obj("Waypoint2", null, 8, -7, -1.5f).transform, Obj("Waypoint3", null, -8, -7, -1.5f).transform };

		// Screens.
		GameObject canvas = Obj("UI", null, 0, 0, -5);
		// Every screen is a direct child of UI, which is what Program.Show lists, and each one
		// after the main menu starts inactive.
		GameObject menu = ui.MainMenuPanel = Obj("MainMenuPanel", canvas, 0, 0, 0);
		// PlayButton sends MapSelcetion to UIManager's object; each Button call below pairs a name
		// with a method on the given manager.
		Button("PlayButton", menu, 0, 3, ui, "MapSelcetion");
		Button("InstructionButton", menu, 0, 1, ui, "ShowInstructionPanel");
		Button("LeaderBoardButton", menu, 0, -1, ui, "OnShowLeaderBoard");
		Button("FreeHeartsButton", menu, 0, -3, appLovin, "ShowVideoAd");
		Button("LikeUsButton", menu, -6, -7, ui, "LikeUsFaceBookBtn");
		Button("RateUsButton", menu, -3, -7, ui, "OnRateUsOnGooglePlay");
		Button("MoreAppsButton", menu, 0, -7, chartboost, "ShowMoreApps");
		Button("FreeVideoButton", menu, 3, -7, chartboost, "ShowRewardedVideo");
		// Both sound buttons share one spot and send SoundOnOff; SoundManager holds both objects.
		sm.sound_on_button = Button("SoundOnButton", menu, 6, -7, sm, "SoundOnOff");
		sm.sound_off_button = Button("SoundOffButton", menu, 6, -7, sm, "SoundOnOff");

		GameObject maps = ui.MapSelectionPanel = Inactive(Obj("MapSelectionPanel", canvas, 0, 0, 0));
		Button("FijiIslands", maps, -8, 3, ui, "FijiIslands");
		// UIManager keeps the lock overlays, while the button object itself goes to no field;
		// FijiIslands and DvilsEye get no lock.
		ui.UnlockCubanShore = Lock("UnlockCubanShore", Button("CubanShore", maps, -4, 3, ui, "CubanShore"));
		Button("DvilsEye", maps, 0, 3, ui, "DvilsEye");
		ui.UnlockCaribbeanWaters = Lock("UnlockCaribbeanWaters", Button("CaribbeanWaters", maps, 4, 3, ui, "CaribbeanWaters"));
		ui.UnlockIrelandCliffs = Lock("UnlockIrelandCliffs", Button("IrelandCliffs", maps, 8, 3, ui, "IrelandCliffs"));
		Button("MapsHomeButton", maps, -12, -8, ui, "HomeBtn");

		GameObject store = ui.weaponStorePanel = Inactive(Obj("WeaponStorePanel", canvas, 0, 0, 0));
		Button("StartGame", store, 11, -8, ui, "StartGame");
		Button("ClassicMode", store, 7, -8, ui, "ClassicModeGamePlay");
		Button("StoreBack", store, -12, -8, ui, "WeaponStoreBackButton");
		Button("ExpandButton", store, 4, 8, wm, "ExpandButtonPressed");
		wm.primaryGunsBtn = Button("PrimaryGunsBtn", store, -11, 8, wm, "PriGuns");
		wm.secandryGrenadesBtn = Button("SecondaryGrenadesBtn", store, -7, 8, wm, "SecGrenads");
		wm.primaryEnable = Art("primary tab");
		wm.primaryDisable = Art("primary tab, shown");
		wm.secandaryEnable = Art("secondary tab");
		wm.secandaryDisable = Art("secondary tab, shown");
		// Their sprite names are blank, so Program.Line prints no art for them until another
		// sprite is set.
		wm.weapon_previewGun = Sprited(Obj("WeaponPreviewGun", store, 8, 4, 0), "");
		wm.weapon_previewGrenade = Sprited(Obj("WeaponPreviewGrenade", store, 8, 0, 0), "");
		wm.selectedWeaponText = Text("SelectedWeaponText", store, 8, 6);
		wm.previewGunCoinText = Text("PreviewGunCoinText", store, 11, 6);
		wm.selectedGrenadeText = Text("SelectedGrenadeText", store, 8, 2);
		wm.previewGrenadeCoinText = Text("PreviewGrenadeCoinText", store, 11, 2);
		wm.nameOfRifles = Text("NameOfRifles", store, 4, 6);
		// Inactive returns the GameObject, so the text mesh is looked up again to store it; the
		// message starts hidden.
		wm.notEnoughCoin = Inactive(Text("NotEnoughCoin", store, 0, -6).gameObject).GetComponent<tk2dTextMesh>();
		// The store's coin label belongs to WaveManager, not WeaponManager.
		wave.WeaponCoinText = Text("StoreCoins", store, 11, 8);
		wm.buyButton = Art("buy");
		wm.equipButton = Art("equip");
		wm.equippedButton = Art("equipped");
		wm.imageGun = Art("rifle");
		wm.imageCalibarRifles = Art("calibar rifle");
		wm.imageGrenadLounchers = Art("grenade launcher");
		wm.imageHarpon = Art("harpoon");
		wm.imageGrenade = Art("grenade");
		wm.imageChemicalGrenade = Art("chemical grenade");
		wm.imageMines = Art("mines");
		// ScrollableArea holds both weapon lists; only PrimaryGuns starts active, so at first only
		// the gun list shows.
		wm.ScrollableArea = Obj("ScrollableArea", store, -9, 0, 0);
		GameObject guns = wm.primaryGuns = Obj("PrimaryGuns", wm.ScrollableArea, 0, 0, 0);
		GameObject grenades = wm.secandryGrenades = Inactive(Obj("SecondaryGrenades", wm.ScrollableArea, 0, 0, 0));
		// Every Preview button sends PreviewWeapon and every Buy button sends BuyWeapon; the rows
		// differ only by object name and place.
		Button("PreviewHarpon", guns, -2, 6, wm, "PreviewWeapon");
		wm.BuyHarpon = Button("BuyHarpon", guns, 2, 6, wm, "BuyWeapon");
		Button("PreviewDefaultRifle", guns, -2, 4, wm, "PreviewWeapon");
		// The default rifle gets a sprite where the other rows have a buy button.
		wm.DefGun = Sprited(Obj("DefGun", guns, 2, 4, 0), "");
		Button("PreviewCalibarRifle", guns, -2, 2, wm, "PreviewWeapon");
		// The assignment inside the call stores the Buy button in WeaponManager and also passes it
		// to Lock, which gives UIManager the overlay.
		ui.UnlockCalibarGun = Lock("UnlockCalibarGun", wm.BuyCalibarRifles = Button("BuyCalibarRifle", guns, 2, 2, wm, "BuyWeapon"));
		ui.UnlockShotGun = Lock("UnlockShotGun", wm.BuyShotGun = Button("BuyShotGun", guns, 2, 0, wm, "BuyWeapon"));
		Button("PreviewGrenadeLouncher", guns, -2, -2, wm, "PreviewWeapon");
		ui.UnlockGrenadeLouncher = Lock("UnlockGrenadeLouncher", wm.BuyGrenadLounchers = Button("BuyGrenadLounchers", guns, 2, -2, wm, "BuyWeapon"));
		Button("PreviewGrenade", grenades, -2, 6, wm, "PreviewWeapon");
		wm.DefGrenade = Button("BuydefaultGrenade", grenades, 2, 6, wm, "BuyWeapon");
		Button("PreviewChemicalGrenede", grenades, -2, 4, wm, "PreviewWeapon");
		ui.UnlockChemicalGrenade = Lock("UnlockChemicalGrenade", wm.BuyChemicalGrenade = Button("BuyChemicalGrenade", grenades, 2, 4, wm, "BuyWeapon"));
		Button("PreviewMines", grenades, -2, 2, wm, "PreviewWeapon");
		ui.UnlockMines = Lock("UnlockMines", wm.BuyMines = Button("BuyMines", grenades, 2, 2, wm, "BuyWeapon"));
		// The slide-out list of weapon names, moved by iTween in world space.
		wm.slidingPanel = Obj("SlidingPanel", store, 0, 0, 0);
		// Setting the world position after Obj overrides the local spot Obj gave, measured from
		// where the store stands at build time.
		wm.slidingPanel.transform.position = new Vector3(1.35f, -1.28f, -0.25f);
		string[] labels = { "Pistol", "ShotGun", "CalibarRifles", "ChemicalGrenade", "GrenadLounchers", "Mines", "Harpon" };
		// Labels stack upward 1.1 apart from 2.5, so Pistol is at 2.5 and Harpon, the seventh, at
		// 2.5 + 6 × 1.1 = 9.1; each sends OnClick plus its label, e.g. OnClickHarpon.
		for (int i = 0; i < labels.Length; i++) Button(labels[i] + "Label", wm.slidingPanel, 0, 2.5f + 1.1f * i, wm, "OnClick" + labels[i]);
		// By parameter order: gun 0, grenade 5, shotgun 200, calibar 400, chemical 25, launcher
		// 600, mines 25, harpoon 0.
		wm.GunPrices(0, 5, 200, 400, 25, 600, 25, 0);

		GameObject play = ui.GamePlayPanel = Inactive(Obj("GamePlayPanel", canvas, 0, 0, 0));
		// HUD texts fill two rows, y 9.5 and 8.5, spaced 4 units apart.
		wave.Killed = Text("Killed", play, -10, 9.5f);
		wave.Total = Text("Total", play, -6, 9.5f);
		wave.Wave = Text("Wave", play, -2, 9.5f);
		wave.Score = Text("Score", play, 2, 9.5f);
		wave.HIghScore = Text("HighScore", play, 6, 9.5f);
		wave.BulletCounter = Text("Bullets", play, -10, 8.5f);
		wave.Points = Text("Coins", play, -6, 8.5f);
		wave.HeartText = Text("Hearts", play, -2, 8.5f);
		gm.healthBarArea = Obj("HealthBarArea", play, 4, 8.5f, 0);
		gm.healthBar = Obj("HealthBar", gm.healthBarArea, 0, 0, 0);
		// localScaleX must match the bar's starting x scale, because BoatPlayer.Boat and
		// PlayerHelthDecrise scale the bar from it: at 60 health the bar is 4 × 60 / 100 = 2.4
		// wide.
		gm.localScaleX = 4;
		gm.healthBar.transform.localScale = new Vector3(4, 1, 1);
		Button("PauseButton", play, 13, 9, ui, "PauseGame");
		Button("BackButton", play, -13, 9, ui, "GamePlayBackButton");
		// Three grenade buttons share the spot under Granade; the chemical and mine buttons start
		// hidden, so GranadeBtn is the visible one.
		ui.Granade = Obj("Granade", play, -13, -9, 0);
		wm.GranadeBtn = Button("GranadeBtn", ui.Granade, 0, 0, gm, "GranadeOn");
		wm.BuyChemicalGrenadeBtn = Inactive(Button("ChemicalGrenadeBtn", ui.Granade, 0, 0, gm, "ChemicalGranadeOn"));
		wm.BuyWaterMinesBtn = Inactive(Button("WaterMinesBtn", ui.Granade, 0, 0, gm, "WaterMinesOn"));
		ui.ElectricWave = Obj("ElectricWave", play, 13, -9, 0);
		Button("ElectricWaveBtn", ui.ElectricWave, 0, 0, gm, "Electricalcharge");
		Button("ElectricWaveWarning", ui.ElectricWave, -3, 0, ui, "ElectricWaveWorningMsg");

		// The pause, save-me and quit panels sit at z -1, -1 and -2, nearer the camera than the
		// other screens at 0, so they cover them when shown together.
		GameObject pause = ui.PausePanel = Inactive(Obj("PausePanel", canvas, 0, 0, -1));
		Button("ResumeButton", pause, 0, 2, ui, "PlayGame");
		Button("PauseRestartButton", pause, 0, 0, ui, "PauseMenuRestart");
		Button("PauseHomeButton", pause, 0, -2, ui, "HomeBtn");
		GameObject saveMe = ui.saveMeKeyPenal = Inactive(Obj("SaveMePanel", canvas, 0, 0, -1));
		Button("SaveMeNewLife", saveMe, 0, 2, ui, "SaveMeNewLife");
		Button("SaveMeClose", saveMe, 0, 0, ui, "SaveMeKeyClose");
		// Goes to the same method as the main menu's FreeVideoButton.
		Button("SaveMeVideoButton", saveMe, 0, -2, chartboost, "ShowRewardedVideo");
		GameObject over = ui.GameOverPanel = Inactive(Obj("GameOverPanel", canvas, 0, 0, 0));
		ui.GameOverScore = Text("GameOverScore", over, 0, 4);
		Button("RestartButton", over, 0, 1, ui, "RestartGame");
		Button("GameOverHomeButton", over, 0, -1, ui, "HomeBtn");
		Button("GameOverRateUs", over, 0, -3, ui, "OnRateUsOnGooglePlay");
		GameObject help = ui.InstructionPanel = Inactive(Obj("InstructionPanel", canvas, 0, 0, 0));
		Text("InstructionText", help, 0, 2).text = "Tap a shark to shoot it. Keep them away from the boat.";
		Button("InstructionHomeButton", help, 0, -6, ui, "HomeBtn");
		GameObject quit = ui.QuitPanel = Inactive(Obj("QuitPanel", canvas, 0, 0, -2));
		Text("QuitText", quit, 0, 2).text = "Quit the game?";
		Button("QuitYes", quit, -2, 0, ui, "QuitGameYes");
		Button("QuitNo", quit, 2, 0, ui, "QuitGameNo");
		// EarnCoinMsg hangs directly off UI, so Show lists it as a panel of its own while it is
		// active.
		ui.EarnCoinMsg = Inactive(Text("EarnCoinMsg", canvas, 0, 6).gameObject).GetComponent<tk2dTextMesh>();

		// BoatPrefab is the scene's own boat, not an object made through Prefab.
		ui.BoatPrefab = boat;
		ui.ResetGameScore = true;
		// Target values that UIManager keeps beside the matching lock overlays: 20 for each locked
		// map, 5 to 15 for the weapons.
		ui.TargetForCalibarGun = 5;
		ui.TargetForChemicalGrenade = 10;
		ui.TargetForMines = 15;
		ui.TargetScoreCubanShore = 20;
		ui.TargetForShotGun = 10;
		ui.TargetScoreCaribbeanWaters = 20;
		ui.TargetForGrenadeGun = 15;
		ui.TargetScoreIrelandCliffs = 20;

		// Prefabs: outside the running scene until instantiated.
		GameObject blood = Prefab("Blood", "Untagged");
		// BloodScript also goes on the explosion, electric wave and blast prefabs.
		blood.AddComponent<BloodScript>();
		ParticleEmitter explosion = Prefab("Explosion", "Untagged").AddComponent<ParticleEmitter>();
		explosion.gameObject.AddComponent<BloodScript>();
		gm.ElectricWavePrefab = Prefab("ElectricWaveEffect", "Untagged").AddComponent<ParticleEmitter>();
		gm.ElectricWavePrefab.gameObject.AddComponent<BloodScript>();
		gm.BlastGranade = Prefab("BlastEffect", "Untagged");
		gm.BlastGranade.AddComponent<BloodScript>();
		// This transform hangs under LeftSide, so bullets from FishHunter start where the turned
		// gun points.
		gm.GunFirePosition = gunFirePosition;
		// PowerUpScript.SpownBarrels aims each new barrel at this target's transform.
		gm.target = boat;
		gm.TargetList.AddRange(waypoints);
		// Both fields start as the same object; FishHunter always instantiates BulletPrefab.
		gm.DefaultBullet = gm.BulletPrefab = Bullet("DefaultBullet", "Bullet");
		gm.caliberRifleBullet = Bullet("CaliberBullet", "Bullet_Callibar");
		gm.GranadeLouncherBullet = Bullet("GrenadeLauncherBullet", "GrenadeBullet");
		// The harpoon and sentry bullets carry the same Bullet tag as the default bullet.
		gm.harponErrow = Bullet("HarpoonArrow", "Bullet");
		sentry.SentryBulletPrefab = Bullet("SentryBullet", "Bullet");
		// Speed bonuses: SmallFastShark 1, BlueShark and HammerdShark 0.5, BigSlowShark -0.2.
		gm.blueShark_Prefab = Shark<Sharks>("BlueShark", 0.5f, boat, blood);
		gm.HammerdSharkPrefab = Shark<HammerdShark>("HammerdShark", 0.5f, boat, blood);
		gm.smallFastSharkPrefab = Shark<SmallFastShark>("SmallFastShark", 1f, boat, blood);
		gm.bigSlowSharkPrefab = Shark<BigSlowShark>("BigSlowShark", -0.2f, boat, blood);
		// WhiteSharkScript is not a SmallFastShark, so the white shark gets SharkBody and then its
		// script's fields one by one, including the same waypoints in its own list.
		GameObject white = gm.WhiteSharkPrefab = SharkBody("WhiteShark");
		WhiteSharkScript whiteScript = white.AddComponent<WhiteSharkScript>();
		whiteScript.target = boat.transform;
		whiteScript.BloodPrefab = blood;
		whiteScript.TargetList.AddRange(waypoints);
		GameObject barrel = gm.BarrelPrefab = Prefab("Barrel", "Barrel");
		barrel.AddComponent<BoxCollider>();
		barrel.AddComponent<Rigidbody>();
		// With no Animator on the barrel, PlayerHelthDecrise only stops it at the boat.
		barrel.AddComponent<PlayerHelthDecrise>();
		barrel.AddComponent<BarrelScript>().BlastParticlePrefab = explosion;
		// PowerUpScript instantiates this prefab in SpownBoxes.
		GameObject box = power.BoxPrefab = Prefab("Box", "Box");
		box.AddComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 1);
		box.AddComponent<BoxScript>();
		gm.DefaultGrenadePrefab = gm.GranadePrefab = Grenade("Grenade", "Granade", explosion, 1.5f, 0.8f, 1f);
		gm.chemicalGrenadePrefab = Grenade("ChemicalGrenade", "ChemicalGrenade", explosion, 1.5f, 0.5f, 3f);
		// Like the grenades, the mine's collider starts disabled; WaterMines gets Oncolider 0.5
		// and the shared explosion prefab.
		GameObject mine = gm.waterMinesPrefab = Prefab("WaterMine", "WaterMines");
		mine.AddComponent<SphereCollider>().radius = 1f;
		mine.GetComponent<SphereCollider>().enabled = false;
		WaterMines mineScript = mine.AddComponent<WaterMines>();
		mineScript.bombParticalPrefab = explosion;
		mineScript.Oncolider = 0.5f;
		power.CoinDeduction = Prefab("MinusCoin", "Untagged");
		// Placed at z -7, nearer the camera than the UI at -5.
		power.CoinDeduction.transform.position = new Vector3(0, 5, -7);
		power.CoinDeduction.AddComponent<tk2dTextMesh>();
	}

	/// <summary>
	/// Extension method so Build can set all eight prices in one call; arguments map by position,
	/// so their order must follow the parameter list.
	/// </summary>
	static void GunPrices(this WeaponManager wm, int gun, int grenade, int shotGun, int calibar, int chemical, int launcher, int mines, int harpoon)
	{
		wm.gunPrice = gun;
		wm.grenadePrice = grenade;
		wm.shotGunPrice = shotGun;
		wm.CalibarRiflesPrice = calibar;
		wm.ChemicalGrenadePrice = chemical;
		wm.GrenadLounchersPrice = launcher;
		wm.MinesPrice = mines;
		wm.HarponPrice = harpoon;
	}

	/// <summary>
	/// localPosition is set after parenting, so x, y and z are relative to the parent; for a root
	/// object they equal the world position.
	/// </summary>
	static GameObject Obj(string name, GameObject parent, float x, float y, float z)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	/// <summary>
	/// Returns its argument, so it can wrap a creation that is still assigned.
	/// </summary>
	static GameObject Inactive(GameObject g)
	{
		g.SetActive(false);
		return g;
	}

	/// <summary>
	/// These sprites carry only a name, which Program.Show prints as the art.
	/// </summary>
	static Sprite Art(string name)
	{
		Sprite s = new Sprite();
		s.name = name;
		return s;
	}

	static GameObject Sprited(GameObject g, string art)
	{
		g.AddComponent<SpriteRenderer>().sprite = Art(art);
		return g;
	}

	static tk2dTextMesh Text(string name, GameObject parent, float x, float y)
	{
		return Obj(name, parent, x, y, 0).AddComponent<tk2dTextMesh>();
	}

	/// <summary>A tk2d button: a 2 x 1 collider that sends the method name to the target's object.</summary>
	static GameObject Button(string name, GameObject parent, float x, float y, MonoBehaviour target, string method)
	{
		// The sprite is named button, which Program.Line leaves out of listings.
		GameObject g = Sprited(Obj(name, parent, x, y, 0), "button");
		g.AddComponent<BoxCollider>().size = new Vector3(2, 1, 1);
		tk2dUIItem item = g.AddComponent<tk2dUIItem>();
		item.sendMessageTarget = target.gameObject;
		item.SendMessageOnClickMethodName = method;
		return g;
	}

	/// <summary>A lock overlay in front of a button, catching its taps until UIManager.Unlock hides it.</summary>
	static GameObject Lock(string name, GameObject button)
	{
		// At local z -0.5 the overlay lies in front of the button, and its collider matches the
		// button's 2 by 1 size.
		GameObject g = Sprited(Obj(name, button, 0, 0, -0.5f), "lock");
		g.AddComponent<BoxCollider>().size = new Vector3(2, 1, 1);
		return g;
	}

	static GameObject Prefab(string name, string tag)
	{
		// Tag and components go on the object Host.Prefab returns.
		GameObject g = Host.Prefab(new GameObject(name));
		g.tag = tag;
		return g;
	}

	static GameObject Bullet(string name, string tag)
	{
		// Bullets share a 0.3 radius sphere and a Rigidbody, which FishHunter pushes with
		// AddForce.
		GameObject g = Prefab(name, tag);
		g.AddComponent<SphereCollider>().radius = 0.3f;
		g.AddComponent<Rigidbody>();
		return g;
	}

	static GameObject SharkBody(string name)
	{
		// The tag equals the name, so each shark kind can be matched by tag, as Program's SeaTags
		// does; PlayerHelthDecrise needs the Animator before it bites.
		GameObject g = Prefab(name, name);
		g.AddComponent<BoxCollider>().size = new Vector3(1.6f, 1.6f, 1);
		g.AddComponent<Rigidbody>();
		g.AddComponent<Animator>();
		g.AddComponent<PlayerHelthDecrise>();
		return g;
	}

	/// <summary>
	/// The constraint limits T to SmallFastShark and its subclasses, which supply speedBonus,
	/// target and BloodPrefab.
	/// </summary>
	static GameObject Shark<T>(string name, float speedBonus, GameObject boat, GameObject blood) where T : SmallFastShark, new()
	{
		GameObject g = SharkBody(name);
		T shark = g.AddComponent<T>();
		shark.speedBonus = speedBonus;
		shark.target = boat.transform;
		shark.BloodPrefab = blood;
		return g;
	}

	/// <summary>
	/// armAndBlast sets both Oncolider and BombPartcaltime, and life sets Destroyfun; the plain
	/// grenade gets 0.8 and 1, the chemical one 0.5 and 3, and each collider starts disabled.
	/// </summary>
	static GameObject Grenade(string name, string tag, ParticleEmitter blast, float radius, float armAndBlast, float life)
	{
		GameObject g = Prefab(name, tag);
		g.AddComponent<SphereCollider>().radius = radius;
		g.GetComponent<SphereCollider>().enabled = false;
		GrenadeScript grenade = g.AddComponent<GrenadeScript>();
		grenade.bombParticalPrefab = blast;
		grenade.Oncolider = grenade.BombPartcaltime = armAndBlast;
		grenade.Destroyfun = life;
		return g;
	}
}
