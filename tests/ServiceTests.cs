/*
 * Checks sign-in and the leaderboard, the banner, video hearts, Chartboost requests and the two
 * page buttons. It does this by reading the call logs and counters that Restart clears.
 */
using System.Linq;
using ChartboostSDK;
using UnityEngine;
using Xunit;

public class ServiceTests : GameTest
{
	[Fact]
	public void TheLeaderboardAsksForSignInShowsTheBoardAndGetsTheHighScore()
	{
		Boot(("HighScore", 12));
		Tap("LeaderBoardButton");
		// With sign-in refused, the board is not shown. Once the answer is set to true, the next
		// request succeeds and the board opens.
		Assert.Equal(1, Social.signInRequests);
		Assert.Equal(0, Social.leaderboardsShown);
		Social.SignInAnswer = true;
		Tap("PlayButton");
		Assert.Equal(2, Social.signInRequests);
		Tap("MapsHomeButton");
		Tap("LeaderBoardButton");
		Assert.Equal(1, Social.leaderboardsShown);
		Tap("PlayButton");
		Tap("DvilsEye");
		Tap("StartGame");
		GLOBALS.playerHealth = 0;
		Wait(1);
		Assert.True(Shown("GameOverPanel"));
		// Game over reports the saved high score of 12, not the run's score.
		Assert.Equal(new long[] { 12 }, Social.reportedScores);
	}

	[Fact]
	public void TheBannerIsShownOnMenusAndPauseAndHiddenOnceInPlay()
	{
		Boot();
		// Banner counts: one show at boot, one show and one hide when play starts, a show on
		// pause, a hide on resume, and no further hide on restarting from game over.
		Assert.Equal(1, AppLovin.Calls.Count(c => c == "ShowAd"));
		Play("DvilsEye");
		Assert.Equal(2, AppLovin.Calls.Count(c => c == "ShowAd"));
		Assert.Equal(1, AppLovin.Calls.Count(c => c == "HideAd"));
		Tap("PauseButton");
		Assert.Equal(3, AppLovin.Calls.Count(c => c == "ShowAd"));
		Tap("ResumeButton");
		Assert.Equal(2, AppLovin.Calls.Count(c => c == "HideAd"));
		GLOBALS.playerHealth = 0;
		Wait(1);
		Tap("RestartButton");
		Assert.Equal(2, AppLovin.Calls.Count(c => c == "HideAd"));
	}

	[Fact]
	public void AFinishedVideoGivesTwoHeartsOncePerLoadWhileOnline()
	{
		Boot(("Heart", 1));
		Tap("FreeHeartsButton");
		Assert.Contains("ShowInterstitial", AppLovin.Calls);
		Assert.Contains("SetUnityAdListener AppLovinAdManager", AppLovin.Calls);
		// Time and audio are stopped first to show that the hidden-interstitial event restores
		// them.
		Time.timeScale = 0;
		AudioListener.pause = true;
		AppLovin.ReportEvent("LOADEDINTER");
		AppLovin.ReportEvent("HIDDENINTER");
		// A load followed by a hide gives 2 hearts on top of 1, saved at once. A later stop event
		// with no new load gives none.
		Assert.Equal(3, GLOBALS.HeartCounter);
		Assert.Equal(3, OnDisk("Heart"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		AppLovin.ReportEvent("VIDEOSTOPPED");
		Assert.Equal(3, GLOBALS.HeartCounter);
		// Offline, even a new load and stop give no hearts.
		Application.internetReachability = NetworkReachability.NotReachable;
		AppLovin.ReportEvent("LOADEDINTER");
		AppLovin.ReportEvent("VIDEOSTOPPED");
		Assert.Equal(3, OnDisk("Heart"));
	}

	[Fact]
	public void ChartboostIsAskedForMoreAppsAndHasNoRewardedVideo()
	{
		Boot();
		Tap("MoreAppsButton");
		Assert.Contains("showMoreApps Default", Chartboost.Calls);
		Tap("FreeVideoButton");
		Assert.Contains("showRewardedVideo Default", Chartboost.Calls);
		// With no rewarded video, the EarnCoinMsg text says so.
		Assert.Equal("No Video Available", Text("EarnCoinMsg"));
	}

	[Fact]
	public void LikeUsAndRateUsOpenTheirPages()
	{
		Boot();
		Tap("LikeUsButton");
		// Each button opens a page whose address begins with the asserted prefix.
		Assert.StartsWith("https://m.facebook.com/", Application.openedURL);
		Tap("RateUsButton");
		Assert.StartsWith("https://play.google.com/store/apps/details?id=", Application.openedURL);
	}
}
