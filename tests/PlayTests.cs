/*
 * Plays runs on each map and checks spawning, shooting, the white shark, hammerhead rotation,
 * waves, unlocks, the shark trap and classic mode. Most tests set playerHealth very high and stop
 * the sentry gun, so that only the test's own taps or the map's sharks change the counts; Wait
 * then runs the host clock forward.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests : GameTest
{
	[Theory]
	[InlineData("FijiIslands", "fiji islands", "WhiteShark BlueShark HammerdShark")]
	[InlineData("CubanShore", "cuban shore", "BigSlowShark SmallFastShark BlueShark")]
	[InlineData("DvilsEye", "devils eye", "BigSlowShark")]
	[InlineData("CaribbeanWaters", "caribbean waters", "WhiteShark BlueShark BigSlowShark")]
	[InlineData("IrelandCliffs", "ireland cliffs", "WhiteShark BlueShark SmallFastShark BigSlowShark")]
	public void EachMapHasItsBackgroundAndSpawnsItsSharksUntilTheWaveIsFull(string map, string background, string kinds)
	{
		// Scores of 20 on the first three maps open all five maps, so every map button in the
		// theory can be tapped.
		Boot(("FijiIslandScore", 20), ("CubanShoreScore", 20), ("CaribbeanWatersScore", 20));
		Play(map);
		Assert.Equal(background, Find<SpriteRenderer>("Background").sprite.name);
		// Every shark but the white one must start outside the rectangle of half-width 10.5 and
		// half-height 9.5. The white shark instead starts on one of the GameManager target
		// positions.
		Assert.All(Sharks().Where(s => !s.CompareTag("WhiteShark")), s => Assert.True(System.Math.Abs(s.transform.position.x) > 10.5f || System.Math.Abs(s.transform.position.y) > 9.5f));
		GameObject white = GameManager.instance.WhiteSharkClone;
		if (kinds.Contains("WhiteShark"))
			Assert.Contains(white.transform.position, GameManager.instance.TargetList.Select(t => t.position));
		// High health and a stopped sentry keep the run alive and the sharks unshot for the 40
		// seconds.
		GLOBALS.playerHealth = 100000;
		StopSentry();
		Wait(40);
		string[] seen = Sharks().Select(s => s.tag).Distinct().OrderBy(t => t).ToArray();
		// The set of tags seen must equal the map's list exactly; both sides are sorted so order
		// does not matter.
		Assert.Equal(kinds.Split(' ').OrderBy(t => t), seen);
		// Sharks that swam into the shark trap count as killed.
		Assert.Equal(10, Sharks().Count(s => !s.CompareTag("WhiteShark") && !s.CompareTag("HammerdShark")) + GLOBALS.Killed);
		// All sharks stay between z -1.6 and -1.4, around the -1.5 that Spawn also uses.
		Assert.All(Sharks(), s => Assert.InRange(s.transform.position.z, -1.6f, -1.4f));
	}

	[Fact]
	public void ATappedSharkBleedsDiesAndPaysACoin()
	{
		Boot();
		Play("DvilsEye");
		StopSentry();
		Wait(3);
		// The object is fetched before the tap because it is destroyed about a second later, and
		// the later check compares it with null.
		GameObject shark = Host.Find("BigSlowShark(Clone)");
		Tap("BigSlowShark(Clone)");
		Wait(0.5f);
		Assert.True(shark.GetComponent<Animator>().GetBool("IsDie"));
		Assert.Equal("Blood(Clone)", shark.transform.GetChild(0).name);
		// One coin is added to the 200 start and saved at once, and one of the 50 bullets is
		// spent.
		Assert.Equal(201, GLOBALS.Points);
		Assert.Equal(201, OnDisk("Coins"));
		Assert.Equal(49, GLOBALS.bulletCounter);
		Wait(1);
		Assert.True(shark == null);
		Assert.Equal(1, GLOBALS.Killed);
		Assert.Equal(1, GLOBALS.score);
		Assert.Equal("Killed : 1", Text("Killed"));
		Assert.Equal("Score : 1", Text("Score"));
		// The bullet and coin HUD texts carry a leading space.
		Assert.Equal(" 49", Text("Bullets"));
		Assert.Equal(" 201", Text("Coins"));
	}

	[Fact]
	public void NoBulletsNoShot()
	{
		Boot();
		Play("DvilsEye");
		GLOBALS.bulletCounter = 0;
		// With zero bullets, a touch must create no object tagged Bullet.
		Host.Touch(new Vector3(5, 5, 0));
		Assert.Empty(Host.SceneObjects.Where(g => g.CompareTag("Bullet")));
	}

	[Theory]
	[InlineData(null, "HarpoonArrow(Clone)", 800)]
	[InlineData("BuyCalibarRifle", "CaliberBullet(Clone)", 1200)]
	[InlineData("BuyGrenadLounchers", "GrenadeLauncherBullet(Clone)", 1000)]
	public void EachWeaponFiresItsBulletAtItsSpeed(string weapon, string bullet, float speed)
	{
		// The Fiji and Caribbean scores unlock the Calibar rifle and the grenade launcher that the
		// theory equips; a null weapon keeps the harpoon.
		Boot(("FijiIslandScore", 20), ("CaribbeanWatersScore", 20));
		Tap("PlayButton");
		Tap("FijiIslands");
		if (weapon != null) Tap(weapon);
		Tap("StartGame");
		Host.Touch(new Vector3(5, 5, 0));
		// The velocity magnitude is the weapon speed times 0.02, to three decimals: 800 gives 16,
		// 1200 gives 24 and 1000 gives 20.
		Assert.Equal(speed * 0.02f, Host.Find(bullet).rigidbody.velocity.magnitude, 3);
		Assert.True(Shown("MuzzleFlash"));
		Wait(0.2f);
		Assert.False(Shown("MuzzleFlash"));
	}

	[Fact]
	public void TheWhiteSharkFleesOnEachHitAndDiesOnTheFourthForEightCoins()
	{
		Boot();
		Play("FijiIslands");
		StopSentry();
		GameObject white = GameManager.instance.WhiteSharkClone;
		WhiteSharkScript script = white.GetComponent<WhiteSharkScript>();
		// The loop stops early if the shark is already gone. The first hit must set sharkHit, and
		// each hit raises SharkHitCounter by one.
		for (int hit = 1; hit <= 4 && white != null; hit++)
		{
			Tap("WhiteShark(Clone)");
			Wait(1);
			Assert.Equal(hit, script.SharkHitCounter);
			Assert.True(hit > 1 || script.sharkHit);
		}
		Wait(1);
		Assert.True(white == null);
		// 200 at the start plus 8 for the white shark.
		Assert.Equal(208, GLOBALS.Points);
	}

	[Fact]
	public void TwoHitsInOneFrameKillTheWhiteSharkOnce()
	{
		Boot();
		Play("FijiIslands");
		StopSentry();
		GameObject white = GameManager.instance.WhiteSharkClone;
		// With the counter at 3, three default bullets land on the shark and the first two arrive
		// in the same frame. The kill may be paid only once, so points end at 208.
		white.GetComponent<WhiteSharkScript>().SharkHitCounter = 3;
		for (int i = 0; i < 3; i++)
		{
			Object.Instantiate(GameManager.instance.DefaultBullet, white.transform.position, Quaternion.identity);
			if (i > 0) Wait(0.1f);
		}
		Wait(1);
		Assert.True(white == null);
		Assert.Equal(208, GLOBALS.Points);
	}

	[Fact]
	public void HammerheadsComeInTurnedForTheirEdge()
	{
		Boot();
		Play("FijiIslands");
		StopSentry();
		GLOBALS.playerHealth = 100000;
		System.Collections.Generic.List<GameObject> seen = new System.Collections.Generic.List<GameObject>();
		// Steps 20 seconds of frames at 60 per second and checks each newly seen hammerhead once.
		for (int i = 0; i < 20 * 60; i++, Host.Step())
			foreach (GameObject h in Tagged("HammerdShark").Except(seen).ToArray())
			{
				seen.Add(h);
				// A quaternion w near 0 means a turn of about 180 degrees, since w is the cosine
				// of half the angle.
				Assert.True(System.Math.Abs(h.transform.rotation.w) < 0.01f, "hammerhead " + seen.Count + " came in unturned");
			}
		// More than two must arrive, so the check covers several spawns.
		Assert.True(seen.Count > 2);
	}

	[Fact]
	public void KillingTheWaveStartsTheNextOne()
	{
		Boot();
		Play("DvilsEye");
		GLOBALS.playerHealth = 100000;
		StopSentry();
		// After 35 seconds, the first wave's 10 big slow sharks are all accounted for, as alive
		// plus killed.
		Wait(35);
		int alive = Tagged("BigSlowShark").Length;
		Assert.Equal(10, alive + GLOBALS.Killed);
		// Bullets are set to zero so the wave button is the only source of kills.
		GLOBALS.bulletCounter = 0;
		Tap("ElectricWaveBtn");
		Wait(1);
		Assert.Equal("Wave : 2", Text("Wave"));
		Assert.Equal("Total : 15", Text("Total"));
		Assert.Equal(0.67f, GLOBALS.speed, 3);
		// Coins: the 200 start, minus 50 for the electric wave, plus one for each shark it kills,
		// plus 10 more.
		Assert.Equal(200 - 50 + alive + 10, GLOBALS.Points);
		Wait(5);
		Assert.NotEmpty(Tagged("BigSlowShark"));
	}

	[Fact]
	public void PassingTargetsUnlocksOnceAndOpensMapsAndWeapons()
	{
		Boot();
		Play("FijiIslands");
		// Setting the score to 20 and stepping one frame crosses the Fiji target. In that frame
		// the message shows and the two unlock keys and the map best are saved.
		GLOBALS.score = 20;
		Host.Step();
		Assert.Equal("Cuban Shore Unlocked", Text("EarnCoinMsg"));
		Assert.Equal(1, OnDisk("CubanShoreUnlock"));
		Assert.Equal(1, OnDisk("CalibarGunUnlock"));
		Assert.Equal(20, OnDisk("FijiIslandScore"));
		Wait(5.5f);
		Assert.False(Shown("EarnCoinMsg"));
		Tap("BackButton");
		// The unlocks show at once in map selection and the store; Caribbean Waters still needs
		// its own target.
		Assert.False(Shown("UnlockCubanShore"));
		Assert.True(Shown("UnlockCaribbeanWaters"));
		Tap("FijiIslands");
		Assert.False(Shown("UnlockCalibarGun"));
		Assert.True(Shown("UnlockShotGun"));
	}

	[Fact]
	public void TheSharkTrapRemovesSharksAsKills()
	{
		Boot();
		Play("FijiIslands");
		StopSentry();
		GameObject trap = Host.Find("SharkTrap");
		// Both sharks are placed on the trap at -6, -3. Killed rises by one and points end at 208.
		GameObject blue = Spawn(GameManager.instance.blueShark_Prefab, -6, -3);
		GameObject white = Spawn(GameManager.instance.WhiteSharkPrefab, -6, -3);
		Wait(1);
		Assert.True(blue == null && white == null);
		Assert.Equal(1, GLOBALS.Killed);
		Assert.Equal(208, GLOBALS.Points);
	}

	[Fact]
	public void ClassicModeHidesTheGrenadeAndWaveButtons()
	{
		Boot();
		Tap("PlayButton");
		Tap("FijiIslands");
		// Classic mode starts play straight from the store and hides the grenade and electric wave
		// buttons, but sharks still spawn.
		Tap("ClassicMode");
		Assert.True(Shown("GamePlayPanel"));
		Assert.False(Shown("Granade"));
		Assert.False(Shown("ElectricWave"));
		Wait(3);
		Assert.NotEmpty(Sharks());
	}
}
