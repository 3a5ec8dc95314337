// Stand-ins for the ad SDKs (AppLovin, Chartboost, Vungle). Ads are not rebuilt: no ad ever loads
// here. Each call is only recorded in Calls, and Vungle never has an advert. The AppLovin SDK reports
// its events by message to the listener object; here only a test's own call to ReportEvent sends
// one. Written for this project.
using System.Collections.Generic;
using UnityEngine;

public static class AppLovin
{
	public static readonly List<string> Calls = new List<string>();
	static string listener;

	public static void InitializeSdk() { Calls.Add("InitializeSdk"); }
	public static void PreloadInterstitial() { Calls.Add("PreloadInterstitial"); }
	public static void ShowInterstitial() { Calls.Add("ShowInterstitial"); }
	public static void SetUnityAdListener(string gameObjectName) { listener = gameObjectName; Calls.Add("SetUnityAdListener " + gameObjectName); }
	public static void ShowAd(float x, float y) { Calls.Add("ShowAd"); }
	public static void SetAdWidth(int width) { Calls.Add("SetAdWidth " + width); }
	public static void HideAd() { Calls.Add("HideAd"); }

	/// <summary>Sends an SDK event to the listener object set by SetUnityAdListener.</summary>
	public static void ReportEvent(string ev)
	{
		GameObject g = listener == null ? null : Host.Find(listener);
		if (g != null) g.SendMessage("onAppLovinEventReceived", ev);
	}
}

public static class Vungle
{
	public static bool isAdvertAvailable() { return false; }
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		readonly string name;
		CBLocation(string name) { this.name = name; }
		public override string ToString() { return name; }

		public static readonly CBLocation Default = new CBLocation("Default"), Startup = new CBLocation("Startup"),
			MainMenu = new CBLocation("Main Menu"), GameOver = new CBLocation("Game Over"), Pause = new CBLocation("Pause");
	}

	public static class Chartboost
	{
		public static readonly List<string> Calls = new List<string>();

		public static void cacheInterstitial(CBLocation location) { Calls.Add("cacheInterstitial " + location); }
		public static void cacheMoreApps(CBLocation location) { Calls.Add("cacheMoreApps " + location); }
		public static void cacheRewardedVideo(CBLocation location) { Calls.Add("cacheRewardedVideo " + location); }
		public static void showInterstitial(CBLocation location) { Calls.Add("showInterstitial " + location); }
		public static void showMoreApps(CBLocation location) { Calls.Add("showMoreApps " + location); }
		public static void showRewardedVideo(CBLocation location) { Calls.Add("showRewardedVideo " + location); }
	}
}
