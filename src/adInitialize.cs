/*
 * Holds ad network IDs and native ad sizes set in the Inspector, sets up the ad networks through
 * the AdsManager singleton once per run, and exposes parameterless methods that UI buttons can
 * call to show, hide or load ads. Every method forwards to AdsManager.Instance. The static
 * initializeOnce flag outlives scene reloads, so only the first Awake does the setup, while later
 * instances only reset the time scale.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class adInitialize : MonoBehaviour {

	//ADMOB
	[SerializeField]
	private string BannerId;
	[SerializeField]
	private string InterstitialId;

	//UNITYADS
	[SerializeField]
	private string unityid;


	//HEYZAP
	[SerializeField]
	private string heyzappid;

	//AdmobRewarded
	[SerializeField]
	private string admobRewardedVideo;

	//ADCOLONY
	public string adcolonyZoneID;
	public string adcolonyAppID;

	//NATIVE
	public string smallNativeID;
	public string mediumNativeID;
	public string largeNativeID;
	public AdPosition smallNativePosition;
	public AdPosition mediumNativePosition;
	public AdPosition largeNativePosition;

	//AppLovin
	[SerializeField] private string AppLovin_sdk_Key = "YOUR_APPLOVIN_SDK_KEY";
	public int smallheight = 80;
	public int smallwidth = 280;
	public int mediumheight = 132;
	public int mediumwidth = 280;
	public int largeheight = 250;
	public int largewidth = 280;


	/// <summary>
	/// Static, so after the first Awake it stays false for the rest of the run, even when the scene
	/// reloads and a new instance is created.
	/// </summary>
	public static bool initializeOnce = true;

	void Awake ()
	{
		// Runs on every Awake, so a scene entered while time was frozen (for example by
		// collider1.fail setting it to 0) runs again.
		Time.timeScale = 1f;

		if (initializeOnce)
		{
			AdsManager.BannerAtLeft = true;

			//******ADMOB******
			AdsManager.Instance.initAdmobBanner (BannerId);
			AdsManager.Instance.initAdmobInterstitial (InterstitialId);

			//******UnityAds******
			AdsManager.Instance.InitUnityadd (unityid);

			//******HeyzZap******
			AdsManager.Instance.InitHeyzap (heyzappid);

			//******AppLovin******
			AdsManager.Instance.InitAppLovin (AppLovin_sdk_Key);
			// Loads an AppLovin ad right after the SDK key is passed in, so one is requested
			// before the first showApplovin call; loadApplovin can request another later.
			AdsManager.Instance.LoadAppLovin();

			//******ADCOLONY******

			AdsManager.Instance.initAdcolonyAds(adcolonyZoneID, adcolonyAppID);

			//******NATIVE ADS******
			AdsManager.Instance.initSmallNativeAd(smallNativeID, smallwidth, smallheight, smallNativePosition);
			AdsManager.Instance.initMediumNativeAd(mediumNativeID, mediumwidth, mediumheight, mediumNativePosition);
			AdsManager.Instance.initLargeNativeAd(largeNativeID, largewidth, largeheight, largeNativePosition);

			//******APPLOVIN******
			AdsManager.Instance.LoadApLovinRewardedVideo();

			// Cleared only after all init calls; if one of them throws, the flag stays true and
			// the next Awake repeats the whole setup.
			initializeOnce = false;
		}
	}


	//*************************************************************
	//Buttons click event hooking methods to show ads here
	//***********************************************************
	public void adcolonyShow()
	{
		AdsManager.Instance.showAdcolonyAD();
	}

	

	//CALL ADMOB REWARDED VIDEO
	public void requestAdmobRewarded() 
	{
		// The rewarded unit ID is passed here, not in Awake, so nothing is requested for it until
		// this runs.
		AdsManager.Instance.RequestRewardBasedVideo (admobRewardedVideo);
	}
	public void showAdmobRewarded() 
	{
		AdsManager.Instance.ShowRewardBasedVideo ();
	}
	
	public void showSmallNativeAd()
	{
		// Native ads are picked by the strings small, medium and large, while hiding uses a
		// separate method for each size.
		AdsManager.Instance.showNativeAds("small");
	}
	public void showmediumNativeAd()
	{
		AdsManager.Instance.showNativeAds("medium");
	}
	public void showlargeNativeAd()
	{
		AdsManager.Instance.showNativeAds("large");
	}
	//Admob banner
	public void showAdmobBanner()
	{
		AdsManager.Instance.showBanner ();
	}
	//HideNative
	public void hideSmallNativeAd()
	{
		AdsManager.Instance.hideSmallNativeAd();
	}
	public void hideMediumNativeAd()
	{
		AdsManager.Instance.hideMediumNativeAd();
	}
	public void hideLargeNativeAd()
	{
		AdsManager.Instance.hideLargeNativeAd();
	}
	public void hideAdmobBanner()
	{
		AdsManager.Instance.hideBanner ();
	}
	
	//Admob 
	public void showAdmobInterstitial()
	{
		AdsManager.Instance.ShowInterstitail ();
	}
	
	//Unityads
	public void showUnityAD()
	{
		AdsManager.Instance.ShowUnityADS ();
	}
	public void showApplovin()
	{
		AdsManager.Instance.ShowAppLovin ();
	}
	public void loadApplovin()
	{
		AdsManager.Instance.LoadAppLovin ();
	}
	public void showRewardedApplovin()
	{
		AdsManager.Instance.ShowApLovinRewardedVideo ();
	}
	public void showHeyzap()
	{
		AdsManager.Instance.heyzapShow ();
	}
	
	public void showTestSuite()
	{
		AdsManager.Instance.showTestSuite ();
	}
	
}
