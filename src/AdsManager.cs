using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The game's one way to its ad networks: AdMob, Unity Ads, Heyzap, AppLovin and AdColony. A plain
/// class with one instance for the whole run, so what the first scene loads stays loaded. Each show
/// shows only a ready ad, and a full-screen ad that was shown is loaded again at once.
/// </summary>
public class AdsManager
{
	static AdsManager instance;

	public static AdsManager Instance
	{
		get
		{
			if (instance == null)
				instance = new AdsManager ();
			return instance;
		}
	}

	/// <summary>
	/// Read by initAdmobBanner: the banner goes at the top left when set, else at the top.
	/// </summary>
	public static bool BannerAtLeft;

	//ADMOB
	public readonly MobileAds admob = new MobileAds ();
	public readonly AdView banner;
	public readonly StandInAd interstitial;
	public readonly StandInAd rewardBasedVideo;
	/// <summary>
	/// The native express ads, keyed "small", "medium" and "large".
	/// </summary>
	public readonly Dictionary<string, AdView> nativeAds = new Dictionary<string, AdView> ();

	//OTHER NETWORKS
	public readonly UnityAds unityAds = new UnityAds ();
	public readonly Heyzap heyzap = new Heyzap ();
	public readonly AppLovin appLovin = new AppLovin ();
	public readonly AdColony.Ads adColony = new AdColony.Ads ();
	string appLovinKey;

	AdsManager ()
	{
		admob.Start ();
		banner = new AdView (admob, "banner");
		banner.size = AdSize.Banner;
		interstitial = new StandInAd (admob, "interstitial", AdKind.FullScreen);
		rewardBasedVideo = new StandInAd (admob, "rewarded video", AdKind.Rewarded);
		foreach (string size in new[] { "small", "medium", "large" })
			nativeAds [size] = new AdView (admob, size + " native");

		rewardBasedVideo.watchedToEnd += GiveReward;
		unityAds.rewardedVideo.watchedToEnd += GiveReward;
		appLovin.rewardedVideo.watchedToEnd += GiveReward;
	}

	//*************************************************************
	//Starting the networks and loading their ads
	//*************************************************************
	public void initAdmobBanner (string id)
	{
		banner.position = BannerAtLeft ? AdPosition.TopLeft : AdPosition.Top;
		banner.Load (id);
	}

	public void initAdmobInterstitial (string id)
	{
		interstitial.Load (id);
	}

	public void RequestRewardBasedVideo (string id)
	{
		rewardBasedVideo.Load (id);
	}

	public void initSmallNativeAd (string id, int width, int height, AdPosition position)
	{
		InitNativeAd ("small", id, width, height, position);
	}

	public void initMediumNativeAd (string id, int width, int height, AdPosition position)
	{
		InitNativeAd ("medium", id, width, height, position);
	}

	public void initLargeNativeAd (string id, int width, int height, AdPosition position)
	{
		InitNativeAd ("large", id, width, height, position);
	}

	void InitNativeAd (string size, string id, int width, int height, AdPosition position)
	{
		AdView ad = nativeAds [size];
		ad.size = new AdSize (width, height);
		ad.position = position;
		ad.Load (id);
	}

	public void InitUnityadd (string id)
	{
		unityAds.Start ();
		unityAds.video.Load (id);
		unityAds.rewardedVideo.Load (id);
	}

	public void InitHeyzap (string id)
	{
		heyzap.Start ();
		heyzap.interstitial.Load (id);
	}

	public void InitAppLovin (string sdkKey)
	{
		appLovinKey = sdkKey;
		appLovin.Start ();
	}

	public void LoadAppLovin ()
	{
		appLovin.interstitial.Load (appLovinKey);
	}

	public void LoadApLovinRewardedVideo ()
	{
		appLovin.rewardedVideo.Load (appLovinKey);
	}

	public void initAdcolonyAds (string zoneId, string appId)
	{
		adColony.Configure (appId, new AdColony.AppOptions ());
		adColony.RequestInterstitialAd (zoneId, new AdColony.AdOptions ());
	}

	//*************************************************************
	//Showing and hiding
	//*************************************************************
	public void showBanner ()
	{
		banner.Show ();
	}

	public void hideBanner ()
	{
		banner.Hide ();
	}

	public void showNativeAds (string size)
	{
		nativeAds [size].Show ();
	}

	public void hideSmallNativeAd ()
	{
		nativeAds ["small"].Hide ();
	}

	public void hideMediumNativeAd ()
	{
		nativeAds ["medium"].Hide ();
	}

	public void hideLargeNativeAd ()
	{
		nativeAds ["large"].Hide ();
	}

	public void ShowInterstitail ()
	{
		ShowAndLoadNext (interstitial);
	}

	public void ShowRewardBasedVideo ()
	{
		ShowAndLoadNext (rewardBasedVideo);
	}

	public void ShowUnityADS ()
	{
		ShowAndLoadNext (unityAds.video);
	}

	public void heyzapShow ()
	{
		ShowAndLoadNext (heyzap.interstitial);
	}

	public void showTestSuite ()
	{
		heyzap.ShowTestSuite ();
	}

	public void ShowAppLovin ()
	{
		ShowAndLoadNext (appLovin.interstitial);
	}

	public void ShowApLovinRewardedVideo ()
	{
		ShowAndLoadNext (appLovin.rewardedVideo);
	}

	public void showAdcolonyAD ()
	{
		ShowAndLoadNext (adColony.interstitial);
	}

	//*************************************************************
	//Level hooks: each shows the first ready ad of its list
	//*************************************************************
	public void Levelpaused ()
	{
		ShowAndLoadNext (interstitial);
	}

	public void Levelcomplete ()
	{
		if (!ShowAndLoadNext (unityAds.video) && !ShowAndLoadNext (interstitial))
			ShowAndLoadNext (appLovin.interstitial);
	}

	public void levelfailed ()
	{
		if (!ShowAndLoadNext (heyzap.interstitial))
			ShowAndLoadNext (interstitial);
	}

	public void showRewardedUnityApplovin ()
	{
		if (!ShowAndLoadNext (unityAds.rewardedVideo))
			ShowAndLoadNext (appLovin.rewardedVideo);
	}

	/// <returns>False, having done nothing, when the ad wasn't ready.</returns>
	bool ShowAndLoadNext (StandInAd ad)
	{
		if (!ad.Show ())
			return false;
		ad.Load (ad.id);
		return true;
	}

	/// <summary>
	/// Every rewarded ad watched to the end comes here; rewardedVideo polls GetReward and pays.
	/// </summary>
	void GiveReward ()
	{
		PlayerPrefs.SetString ("GetReward", "true");
		PlayerPrefs.Save ();
	}
}
