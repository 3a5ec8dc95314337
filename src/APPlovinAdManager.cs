/*
 * Wraps the AppLovin SDK. The SDK is initialized in Awake, and the banner is shown once Start has
 * published the instance. Interstitial events arrive by name in onAppLovinEventReceived, which
 * restores time and audio and may grant hearts.
 */
using System;
using UnityEngine;
public class APPlovinAdManager : MonoBehaviour {
	public static APPlovinAdManager instance;
	public static NetworkReachability internetReachability;
	bool isRewardReady;

	void Awake() {
		AppLovin.InitializeSdk();
	}
	// Use this for initialization
	void Start () {
		instance = this;
        ShowBanner();
	}
	public void ShowVideoAd(){
		print("AdDisplay");
		AppLovin.PreloadInterstitial();
		AppLovin.ShowInterstitial();
		AppLovin.SetUnityAdListener(gameObject.name);
	}
	/// <summary>
	/// Named as the listener by SetUnityAdListener. Hearts are granted only if an interstitial
	/// loaded while online and was later hidden or stopped.
	/// </summary>
	void onAppLovinEventReceived(string ev) {

		if(UnityEngine.Application.internetReachability != NetworkReachability.NotReachable){	
			if (string.Equals (ev, "LOADEDINTER")) {

				isRewardReady = true;

			}
		}
		if (string.Equals (ev, "LOADFAILED")) {
		
		}
		if(string.Equals(ev, "HIDDENINTER") || string.Equals(ev, "VIDEOSTOPPED")) {
			
			Time.timeScale = 1; 
			AudioListener.pause = false;
			
			Debug.Log("video Compled");
					
			if(isRewardReady){
				
				// Starts from the saved count, so a stored 3 hearts becomes 5 and is written back.
				GLOBALS.HeartCounter=  PlayerPrefs.GetInt("Heart");
				GLOBALS.HeartCounter+=2;
				GLOBALS.TempHeart=GLOBALS.HeartCounter;
		        print("Heart"+GLOBALS.TempHeart);
				GLOBALS.HeartCounter=GLOBALS.TempHeart;
				PlayerPrefs.SetInt("Heart",GLOBALS.HeartCounter);
				PlayerPrefs.Save();
				isRewardReady=false;
				}
		}
	}
	public  void ShowBanner(){
		print("ShowBannerAd");
		AppLovin.ShowAd(-10000,-50000);
		AppLovin.SetAdWidth(400);
		GLOBALS.isShowBanner=true;
	}
	public  void HideBanner(){
		if(GLOBALS.isShowBanner){
		print("HideBannerAd");
		AppLovin.HideAd();
		GLOBALS.isShowBanner=false;
		}
	}
}
