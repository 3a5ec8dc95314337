/// <summary>
/// Game-wide values shared by every script. They are static, so they survive a scene reload.
/// </summary>
public class GLOBALS {

	// Coins. 200 is the first-install balance that UIManager.Start saves once.
	public static int Points = 200;
	public static int HeartCounter;
	public static int TempHeart;

	// Run state, reset by UIManager.ResatGlobals.
	public static int score;
	public static int HighScore;
	public static int Killed;
	public static int hit;
	public static int playerHealth = 100;
	public static int bulletCounter = 50;
	public static float bulletSpeed = 1000;
	public static bool ShootingInGame;
	public static bool SaveMeKey;

	// Waves and spawning: counter runs from 1 to noOfFish, and the spawn coroutines wait
	// MinTime to MaxTime seconds between sharks.
	public static int FirstWaveFish = 10;
	public static int noOfFish;
	public static int counter = 1;
	public static float MinTime = 1.5f;
	public static float MaxTime = 3.5f;
	public static int counterForTarget;

	// Sharks swim at speed units a second; the turn factors scale their Slerp steps and the gun's.
	public static float speed = 0.5f;
	public static float rotationSpeed = 1f;
	public static float playerRotation = 30f;

	// Best score per map, read back by UIManager.Unlock.
	public static int FijiIslandScore;
	public static int CubanShoreScore;
	public static int CaribbeanWatersScore;
	public static int IrelandCliffsScore;

	// Weapon store: 1 = owned, and the saved codes of the equipped gun and grenade.
	public static int isCalibarRifle;
	public static int isChemicalGrenade;
	public static int isGrenadLounchers;
	public static int isGrenadeBuyed;
	public static int isMines;
	public static int isHarpon;
	public static int isShotGun;
	public static int EquippedGun;
	public static int EquippedGrenede;
	public static bool equipGun;
	public static bool equipShotGun;
	public static bool equipCalibarRifle;
	public static bool equipGrenadLounchers;
	public static bool equipHarpon;
	public static bool equipGrenade;
	public static bool equipChemicalGrenade;
	public static bool equipMines;

	// Ads.
	public static bool isShowBanner;
	public static bool isCBRewardedVideoAvailable;
	public static bool isWatchCBSaveMeKeyVideo;
}
