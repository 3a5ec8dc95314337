/*
 * Drives runs to their end: sharks biting the boat until game over, the save-me offer, restart,
 * pause and map bests. Saved hearts are loaded by calling GetHeart after Boot. ShootASharkDead
 * gives a kill that must cost exactly one bullet.
 */
using System.Linq;
using ChartboostSDK;
using UnityEngine;
using Xunit;

public class RunEndTests : GameTest
{
	[Fact]
	public void SharksBiteTheBoatUntilTheGameIsOver()
	{
		// Three saved hearts are loaded into the statics. Without a video, game over must not
		// offer save-me, and it must leave 3 hearts on disk.
		Boot(("Heart", 3));
		GameManager.instance.GetHeart();
		Play("FijiIslands");
		Wait(20);
		// At least one shark has stopped at the boat. Health, the hit count and the health bar
		// width, which is 4 when full, have all fallen.
		Assert.Contains(Sharks(), s => s.GetComponent<PlayerHelthDecrise>().sharkStop);
		Assert.True(GLOBALS.playerHealth < 100);
		Assert.True(GLOBALS.hit > 0);
		Assert.True(Host.Find("HealthBar").transform.localScale.x < 4);
		// Runs up to 300 seconds of frames for health to reach zero.
		WaitFor("GameOverPanel", 300);
		Assert.False(Shown("SaveMePanel"));
		Assert.Equal("Score : " + GLOBALS.score, Text("GameOverScore"));
		Assert.Equal(GLOBALS.Points, OnDisk("Coins"));
		Assert.Equal(3, OnDisk("Heart"));
		Assert.Equal(GLOBALS.score, OnDisk("HighScore"));
		Assert.Contains("showInterstitial Game Over", Chartboost.Calls);
		Assert.Empty(Sharks());
		// No sharks or barrels come back after game over.
		Wait(15);
		Assert.Empty(Sharks());
		Assert.Empty(Tagged("Barrel"));
		Tap("RestartButton");
		Assert.Equal("High Score : " + OnDisk("HighScore"), Text("HighScore"));
	}

	[Fact]
	public void WithAVideoTheSaveMeOfferContinuesTheRun()
	{
		Boot();
		Play("FijiIslands");
		StopSentry();
		Wait(3);
		// With the rewarded video flag set, zero health opens save-me instead of game over, with
		// time stopped and the sharks cleared.
		GLOBALS.isCBRewardedVideoAvailable = true;
		GLOBALS.playerHealth = 0;
		Wait(1);
		int score = GLOBALS.score, wave = WaveManager.instance.WaveCounter;
		Assert.True(Shown("SaveMePanel"));
		Assert.Equal(0, Time.timeScale);
		Assert.Empty(Sharks());
		// A new life restores full health and the bar scale of 4, but keeps the score and the
		// wave.
		Tap("SaveMeNewLife");
		Assert.False(Shown("SaveMePanel"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(100, GLOBALS.playerHealth);
		Assert.Equal(score, GLOBALS.score);
		Assert.Equal(wave, WaveManager.instance.WaveCounter);
		Assert.Equal(4, Host.Find("HealthBar").transform.localScale.x);
		Wait(3);
		ShootASharkDead();
		GLOBALS.playerHealth = 0;
		Wait(1);
		// Closing the second offer ends the run.
		Tap("SaveMeClose");
		Wait(1);
		Assert.True(Shown("GameOverPanel"));
	}

	[Fact]
	public void RestartStartsAFreshRun()
	{
		Boot(("Heart", 2));
		GameManager.instance.GetHeart();
		Play("DvilsEye");
		StopSentry();
		WaitFor("GameOverPanel", 300);
		// Restart brings the heart counter back to the 2 saved hearts, along with wave 1, 50
		// bullets and full health.
		GLOBALS.HeartCounter = 0;
		Tap("RestartButton");
		Assert.True(Shown("GamePlayPanel"));
		Assert.Equal(1, WaveManager.instance.WaveCounter);
		Assert.Equal(50, GLOBALS.bulletCounter);
		Assert.Equal(0, GLOBALS.score);
		Assert.Equal(100, GLOBALS.playerHealth);
		Assert.Equal(2, GLOBALS.HeartCounter);
		Wait(5);
		ShootASharkDead();
		GLOBALS.score = 5;
		Tap("PauseButton");
		// Restarting from pause resets the score and unpauses.
		Tap("PauseRestartButton");
		Assert.Equal(0, GLOBALS.score);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown("PausePanel"));
	}

	[Fact]
	public void ALowerRunAfterARestartKeepsTheMapsBest()
	{
		Boot(("CalibarGunUnlock", 1), ("ChemicalGrenadeUnlock", 1), ("WaterMinesUnlock", 1), ("CubanShoreUnlock", 1));
		Play("FijiIslands");
		GLOBALS.score = 8;
		Tap("PauseButton");
		Tap("PauseRestartButton");
		// The first run scores 8 and is restarted; the second pauses at 3, and the saved Fiji best
		// must stay 8.
		GLOBALS.score = 3;
		Tap("PauseButton");
		Assert.Equal(8, OnDisk("FijiIslandScore"));
	}

	/// <summary>Taps a shark other than the white one: the shot costs a bullet and kills it.</summary>
	static void ShootASharkDead()
	{
		GameObject shark = Sharks().First(s => !s.CompareTag("WhiteShark"));
		int bullets = GLOBALS.bulletCounter;
		// A touch at the shark's position fires one bullet, and the shark object is destroyed
		// within 1.5 seconds.
		Host.Touch(shark.transform.position);
		Assert.Equal(bullets - 1, GLOBALS.bulletCounter);
		Wait(1.5f);
		Assert.True(shark == null);
	}

	[Fact]
	public void PauseFreezesTheGameAndBackAndHomeLeaveIt()
	{
		Boot();
		Play("DvilsEye");
		Wait(5);
		int sharks = Sharks().Length;
		Tap("PauseButton");
		Assert.True(Shown("PausePanel"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(GLOBALS.isShowBanner);
		// Ten seconds at time scale 0 spawn no new sharks.
		Wait(10);
		Assert.Equal(sharks, Sharks().Length);
		Host.PressKey(KeyCode.Escape);
		Tap("QuitNo");
		// Escape and No during pause keep time at 0, whereas from the menu No sets it back to 1.
		Assert.Equal(0, Time.timeScale);
		Tap("ResumeButton");
		Assert.Equal(1, Time.timeScale);
		Assert.False(GLOBALS.isShowBanner);
		Tap("BackButton");
		Assert.True(Shown("MapSelectionPanel"));
		Assert.False(Shown("GamePlayPanel"));
		// Back clears the map's flags, and after one frame no shark remains.
		Assert.False(GameManager.instance.bigSlowSharkBool || UIManager.instance.devilsEyeBool);
		Host.Step();
		Assert.Empty(Sharks());
		Tap("DvilsEye");
		Tap("StartGame");
		Tap("PauseButton");
		Tap("PauseHomeButton");
		Assert.True(Shown("MainMenuPanel"));
	}
}
