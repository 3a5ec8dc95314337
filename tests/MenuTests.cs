/*
 * Checks the main menu, map selection, instructions, the quit prompt, the sound toggle and the
 * home button. Each test boots the game on its own saved values, taps named objects on screen, and
 * reads the game's statics, components and the saved file.
 */
using System.Linq;
using ChartboostSDK;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void BootShowsTheMainMenuWithMusicCoinsBannerAndLocks()
	{
		// A Fiji Islands score of 20 is enough to open Cuban Shore and the Calibar gun but not
		// Caribbean Waters, as the lock checks below expect. With no DefaultCoinsIsSet key, the
		// start gives 200 coins and writes them to disk at once.
		Boot(("FijiIslandScore", 20));
		Assert.True(Shown("MainMenuPanel"));
		Assert.True(Find<AudioSource>("mainMenuSoundRef").isPlaying);
		Assert.Equal(200, GLOBALS.Points);
		Assert.Equal(200, OnDisk("Coins"));
		Assert.Contains("ShowAd", AppLovin.Calls);
		Assert.Contains("cacheInterstitial Game Over", Chartboost.Calls);
		Tap("PlayButton");
		Assert.False(Shown("UnlockCubanShore"));
		Assert.True(Shown("UnlockCaribbeanWaters"));
		Assert.False(Shown("UnlockCalibarGun"));
	}

	[Fact]
	public void TheFirstInstallBonusIsGivenOnce()
	{
		// With DefaultCoinsIsSet already 1, the saved 35 coins stand and no 200 bonus is added.
		Boot(("DefaultCoinsIsSet", 1), ("Coins", 35));
		Assert.Equal(35, GLOBALS.Points);
	}

	[Fact]
	public void MapsOpenTheStoreWithTheirSharksAndBackClearsThem()
	{
		Boot();
		Tap("PlayButton");
		Assert.True(Shown("MapSelectionPanel"));
		Assert.False(Shown("MainMenuPanel"));
		// Tapping Play asks for sign-in once, and Restart has left the answer as refused.
		Assert.Equal(1, Social.signInRequests);
		Assert.False(Shown("EarnCoinMsg"));
		Tap("FijiIslands");
		Assert.True(Shown("WeaponStorePanel"));
		GameManager gm = GameManager.instance;
		// Fiji Islands turns on exactly the white, blue and hammerhead flags. StoreBack must clear
		// them and the map's own flag, so that Devil's Eye then sets the big slow shark flag
		// without the blue one.
		Assert.True(gm.whiteSharkBool && gm.blueSharksBool && gm.hammerdSharksBool);
		Assert.False(gm.smallFastSharkBool || gm.bigSlowSharkBool || gm.SpownBoxBool);
		Tap("StoreBack");
		Assert.True(Shown("MapSelectionPanel"));
		Assert.False(gm.whiteSharkBool || gm.blueSharksBool || gm.hammerdSharksBool || UIManager.instance.fijiIslandsBool);
		Tap("DvilsEye");
		Assert.True(gm.bigSlowSharkBool);
		Assert.False(gm.blueSharksBool);
	}

	[Fact]
	public void InstructionsAndTheQuitPrompt()
	{
		Boot();
		Tap("InstructionButton");
		Assert.True(Shown("InstructionPanel"));
		Assert.True(Find<AudioSource>("instructionPanelSoundRef").isPlaying);
		Assert.False(Find<AudioSource>("mainMenuSoundRef").isPlaying);
		// Escape opens the quit prompt and stops time; No brings the time scale back to 1.
		Host.PressKey(KeyCode.Escape);
		Assert.True(Shown("QuitPanel"));
		Assert.Equal(0, Time.timeScale);
		Tap("QuitNo");
		Assert.False(Shown("QuitPanel"));
		Assert.Equal(1, Time.timeScale);
		Host.PressKey(KeyCode.Escape);
		Tap("QuitYes");
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void SoundOffMovesTheMenuMusicAwayAndStartsNoTrack()
	{
		Boot();
		Tap("SoundOnButton");
		// Sound off moves the menu music to z 5000 rather than stopping it, and sound on brings it
		// back to -10. While sound is off, the instruction track is not started at all.
		Assert.Equal(5000, Find<AudioSource>("mainMenuSoundRef").transform.position.z);
		Assert.False(SoundManager.isSoundOn);
		Assert.True(Shown("SoundOffButton"));
		Assert.False(Shown("SoundOnButton"));
		Tap("InstructionButton");
		Assert.False(Find<AudioSource>("instructionPanelSoundRef").isPlaying);
		Tap("InstructionHomeButton");
		Tap("SoundOffButton");
		Assert.Equal(-10, Find<AudioSource>("mainMenuSoundRef").transform.position.z);
		Assert.True(Shown("SoundOnButton"));
	}

	[Fact]
	public void SoundOffStopsTheMenuMusicWhenAGameStarts()
	{
		Boot();
		Tap("SoundOnButton");
		Play("DvilsEye");
		Assert.False(Find<AudioSource>("mainMenuSoundRef").isPlaying);
	}

	[Fact]
	public void HomeBuildsTheSceneAgainAndKeepsTheStatics()
	{
		// Home builds the scene again, so the old panel object is destroyed. A score set in the
		// statics survives, because only Restart resets statics.
		Boot();
		GameObject oldMenu = Host.Find("MainMenuPanel");
		Tap("PlayButton");
		GLOBALS.score = 77;
		Tap("MapsHomeButton");
		Assert.True(oldMenu == null);
		Assert.True(Shown("MainMenuPanel"));
		Assert.False(Shown("MapSelectionPanel"));
		Assert.Equal(77, GLOBALS.score);
		Assert.Equal(1, Time.timeScale);
	}
}
