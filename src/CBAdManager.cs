/*
 * Wraps Chartboost ad caching and display for a Unity scene. Start registers this component as the
 * static instance and pre-caches interstitials for four locations, plus more-apps and rewarded
 * video at the default location. The public Show methods then display the ad cached for their
 * location, and the rewarded-video path also updates coin text through UIManager.
 */
using UnityEngine;
using ChartboostSDK;

public class CBAdManager : MonoBehaviour
{
	public static CBAdManager instance;
	
	private void  Start()
	{
		// Other scripts reach the manager through this field, so it stays null until Start has
		// run.
		CBAdManager.instance = this;
		Chartboost.cacheInterstitial(CBLocation.Startup);
		Chartboost.cacheInterstitial(CBLocation.MainMenu);
		Chartboost.cacheInterstitial(CBLocation.GameOver);
		Chartboost.cacheInterstitial(CBLocation.Pause);
		Chartboost.cacheMoreApps(CBLocation.Default);
		Chartboost.cacheRewardedVideo(CBLocation.Default);
	}
	
	private void Update()
	{
	}

	public void  ShowInterstital_StartUp()
	{
		print("Show Interstital On StartUp Screen");
		Chartboost.showInterstitial(CBLocation.Startup);
	}
	
	public void  ShowInterstital_MainMenu()
	{
		print("Show Interstital On MainMenu");
		Chartboost.showInterstitial(CBLocation.MainMenu);
	}
	
	public void  ShowInterstital_GameOver()
	{
		print("Show Interstital On GameOver");
		Chartboost.showInterstitial(CBLocation.GameOver);
	}
	
	public void  ShowInterstital_Pause()
	{
		print("Show Interstital PauseScreen");
		Chartboost.showInterstitial(CBLocation.Pause);
	}

	public void ShowMoreApps(){
		print ("Show MoreApps");
		Chartboost.showMoreApps (CBLocation.Default);
	}

	public void ShowRewardedVideo(){
		
		print ("Show Rewarded Video Interstital");
		Chartboost.showRewardedVideo (CBLocation.Default);
		// The flag is read right after the show call. When it is false, "No Video Available" is
		// shown; otherwise the text is cleared.
		if(GLOBALS.isWatchCBSaveMeKeyVideo){
			UIManager.instance.ShowErnCoinText(string.Empty);
		}else{
					
			UIManager.instance.ShowErnCoinText ("No Video Available");

		}
	}
}
