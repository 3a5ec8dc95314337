/*
 * Checks the barrel, boxes, the three grenades, the electric wave and the sentry gun. Positions
 * are built from the barrel and the boat. Coin totals are set one below and then above a price, to
 * test both the refusal and the purchase.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PowerUpTests : GameTest
{
	[Fact]
	public void AShotBarrelBlowsUpTheSharksAndBoxesNearIt()
	{
		Boot();
		Play("FijiIslands");
		StopSentry();
		GameObject barrel = WaitFor("Barrel(Clone)", 15);
		// away is the unit direction from the boat to the barrel. The shark goes 2 units beyond
		// the barrel along it, and the box 2 units to the side, turned 90 degrees.
		Vector3 away = (barrel.transform.position - Host.Find("Boat").transform.position).normalized;
		GameObject shark = Spawn(GameManager.instance.blueShark_Prefab, barrel.transform.position.x + away.x * 2, barrel.transform.position.y + away.y * 2);
		GameObject box = Object.Instantiate(PowerUpScript.instance.BoxPrefab, barrel.transform.position + new Vector3(-away.y * 2, away.x * 2, 0), Quaternion.identity) as GameObject;
		// A shark that swam through the barrel and on is out of the blast.
		GameObject passer = Spawn(GameManager.instance.blueShark_Prefab, barrel.transform.position.x, barrel.transform.position.y);
		// One frame lets the passer meet the barrel before it is moved to a far corner, on the
		// opposite side in x.
		Host.Step();
		passer.transform.position = new Vector3(barrel.transform.position.x > 0 ? -8 : 8, -8, -1.5f);
		Tap("Barrel(Clone)");
		Wait(1);
		Assert.True(barrel == null);
		Assert.True(box == null);
		Assert.True(shark == null || shark.GetComponent<Animator>().GetBool("IsDie"));
		Assert.False(passer.GetComponent<Animator>().GetBool("IsDie"));
		Assert.True(Shown("Explosion(Clone)"));
		GameObject next = WaitFor("Barrel(Clone)", 15);
		// A barrel that is not shot is gone within 14 seconds.
		Wait(14);
		Assert.True(next == null);
	}

	[Fact]
	public void BoxesComeOnlyOnCaribbeanWaters()
	{
		// A Cuban Shore score of 20 opens Caribbean Waters.
		Boot(("CubanShoreScore", 20));
		Play("CaribbeanWaters");
		GLOBALS.playerHealth = 100000;
		WaitFor("Box(Clone)", 15);
		Tap("BackButton");
		// One frame after Back, every box is gone, and Fiji Islands then spawns none in 15
		// seconds.
		Host.Step();
		Assert.Empty(Tagged("Box"));
		Tap("FijiIslands");
		Tap("StartGame");
		GLOBALS.playerHealth = 100000;
		Wait(15);
		Assert.Empty(Tagged("Box"));
	}

	[Theory]
	[InlineData(null, "GranadeBtn", 5, "Grenade(Clone)")]
	[InlineData("BuyChemicalGrenade", "ChemicalGrenadeBtn", 25, "ChemicalGrenade(Clone)")]
	[InlineData("BuyMines", "WaterMinesBtn", 25, "WaterMine(Clone)")]
	public void AGrenadeCostsItsCoinsAndKillsTheNextTappedShark(string equip, string button, int cost, string grenade)
	{
		Boot(("FijiIslandScore", 20));
		Tap("PlayButton");
		Tap("DvilsEye");
		Tap("SecondaryGrenadesBtn");
		if (equip != null) Tap(equip);
		Tap("StartGame");
		StopSentry();
		GLOBALS.bulletCounter = 0;
		// One coin short of the price, the tap must change nothing, show no MinusCoin and leave
		// the grenade unarmed.
		GLOBALS.Points = cost - 1;
		Tap(button);
		Assert.Equal(cost - 1, GLOBALS.Points);
		Assert.False(Shown("MinusCoin(Clone)"));
		Assert.False(GameManager.instance.isGranadeActive);
		GLOBALS.Points = 100;
		// With 100 coins the price is taken and a MinusCoin text shows it for under a second. The
		// next shark tap throws the grenade and disarms it.
		Tap(button);
		Assert.Equal(100 - cost, GLOBALS.Points);
		Assert.Equal("-" + cost, Text("MinusCoin(Clone)"));
		Wait(1);
		Assert.False(Shown("MinusCoin(Clone)"));
		GameObject shark = WaitFor("BigSlowShark(Clone)", 15);
		Tap("BigSlowShark(Clone)");
		Assert.True(Shown(grenade));
		Assert.False(GameManager.instance.isGranadeActive);
		Wait(1);
		Assert.True(shark == null || shark.GetComponent<Animator>().GetBool("IsDie"));
	}

	[Fact]
	public void AGrenadeOnASharkAlreadyShotPaysNoSecondCoin()
	{
		Boot();
		Play("DvilsEye");
		StopSentry();
		GameObject shark = WaitFor("BigSlowShark(Clone)", 15);
		Tap("GranadeBtn");
		Tap("BigSlowShark(Clone)");
		Wait(1.5f);
		Assert.True(shark == null);
		// 200, minus 5 for the basic grenade, plus one coin for the kill; the grenade must not pay
		// a second coin.
		Assert.Equal(200 - 5 + 1, GLOBALS.Points);
		Assert.Equal(1, GLOBALS.Killed);
	}

	[Fact]
	public void TheElectricWaveKillsAllButTheWhiteSharkFor50Coins()
	{
		Boot();
		Play("FijiIslands");
		StopSentry();
		Wait(8);
		GameObject[] sharks = Sharks().Where(s => !s.CompareTag("WhiteShark")).ToArray();
		Assert.NotEmpty(sharks);
		// 49 is one below the 50 price, so the wave is refused and no shark dies.
		GLOBALS.Points = 49;
		Tap("ElectricWaveBtn");
		Assert.Equal(49, GLOBALS.Points);
		Assert.All(sharks, s => Assert.False(s.GetComponent<Animator>().GetBool("IsDie")));
		GLOBALS.Points = 60;
		Tap("ElectricWaveBtn");
		// 60 minus 50 plus one coin for each shark killed, while the white shark survives.
		Assert.Equal(10 + sharks.Length, GLOBALS.Points);
		Assert.All(sharks, s => Assert.True(s.GetComponent<Animator>().GetBool("IsDie")));
		Assert.True(Shown("WhiteShark(Clone)"));
		Tap("ElectricWaveWarning");
		Assert.Equal("Activate After 5th Wave", Text("EarnCoinMsg"));
	}

	[Fact]
	public void TheSentryShootsSharksOneBulletAShotUntilNoneAreLeft()
	{
		Boot();
		Play("DvilsEye");
		// Steps up to 10 seconds of frames, until the sentry takes its first bullet from the
		// shared counter of 50.
		for (int i = 0; i < 600 && GLOBALS.bulletCounter == 50; i++) Host.Step();
		Assert.Equal(49, GLOBALS.bulletCounter);
		Assert.True(Shown("SentryBullet(Clone)"));
		Assert.True(Shown("SentryFlash"));
		// With no bullets left, the sentry fires no more and its bullet and flash disappear.
		GLOBALS.bulletCounter = 0;
		Wait(5);
		Assert.Equal(0, GLOBALS.bulletCounter);
		Assert.False(Shown("SentryBullet(Clone)"));
		Assert.False(Shown("SentryFlash"));
	}
}
