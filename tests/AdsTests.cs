using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>Each test starts as a new run (no AdsManager, adInitialize not yet run) and reads the ad lines the stand-ins print.</summary>
public class AdsTests : IDisposable
{
	/// <summary>
	/// Collects all Console output for the test. Ads empties it after each read.
	/// </summary>
	readonly StringWriter log = new StringWriter();
	/// <summary>
	/// Kept so Dispose can put the real console back.
	/// </summary>
	readonly TextWriter console = Console.Out;

	public AdsTests()
	{
		NewRun();
		Console.SetOut(log);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		NewRun();
	}

	static void NewRun()
	{
		// Sets AdsManager's private static instance field to null by reflection. GetField returns
		// null if the field is renamed, and SetValue then throws.
		typeof(AdsManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		// Put back to true, its value at the start of a run, so adInitialize's setup runs again.
		adInitialize.initializeOnce = true;
		// Static, so without this reset one test's banner side would carry into the next.
		AdsManager.BannerAtLeft = false;
	}

	/// <summary>Runs the commands and returns the ad lines printed since the last call, "; "-joined.</summary>
	string Ads(params string[] commands)
	{
		Do(commands);
		// Trim drops the carriage return that Split('\n') leaves on Windows line endings. The
		// regex keeps only lines that start with one of the five network names and a space, so
		// other Debug.Log output is ignored.
		string[] lines = log.ToString().Split('\n').Select(l => l.Trim()).Where(l => Regex.IsMatch(l, "^(AdMob|Unity Ads|Heyzap|AppLovin|AdColony) ")).ToArray();
		// Cleared so that calling Ads() with no commands throws away earlier lines.
		log.GetStringBuilder().Clear();
		return string.Join("; ", lines);
	}

	[Fact]
	public void AwakeStartsAndLoadsEveryNetworkOncePerRunAndUnfreezesTime()
	{
		Fresh("CarSelection");
		Assert.Equal("AdMob started; Unity Ads started; Heyzap started; AppLovin started; AdColony started", Ads());
		AdsManager m = AdsManager.Instance;
		StandInAd[] ads = { m.banner, m.interstitial, m.unityAds.video, m.unityAds.rewardedVideo, m.heyzap.interstitial, m.appLovin.interstitial,
			m.appLovin.rewardedVideo, m.adColony.interstitial, m.nativeAds["small"], m.nativeAds["medium"], m.nativeAds["large"] };
		// Lists each ready ad's id with "test-" removed, or "-" if it is not ready. All eleven are
		// expected to be ready, while rewardBasedVideo is not.
		Assert.Equal("BannerId InterstitialId unityid unityid heyzappid AppLovin_sdk_Key AppLovin_sdk_Key adcolonyZoneID smallNativeID mediumNativeID largeNativeID",
			string.Join(" ", ads.Select(a => a.ready ? a.id.Replace("test-", "") : "-")));
		Assert.False(m.rewardBasedVideo.ready);
		Assert.Equal(AdPosition.TopLeft, m.banner.position);
		Assert.Equal("280x80 280x132 280x250", string.Join(" ", new[] { "small", "medium", "large" }.Select(s => m.nativeAds[s].size.width + "x" + m.nativeAds[s].size.height)));

		foreach (StandInAd a in ads)
		{
			a.ready = false;
		}
		// Set to 0 so the next assertion shows that waking the scene again puts it back to 1.
		Time.timeScale = 0;
		// Engine.Load only wakes the scene: no frame, so CarSelection.Start's own reset doesn't run.
		Engine.Load("CarSelection");
		Assert.Equal(1, Time.timeScale);
		// The second wake in the same run prints nothing and leaves every ad not ready, which
		// shows that loading happens once per run.
		Assert.Equal("", Ads());
		Assert.All(ads, a => Assert.False(a.ready));
	}

	[Fact]
	public void EachButtonHookShowsOrHidesItsAdAndAnEmptyIdShowsNothing()
	{
		Fresh("CarSelection");
		Ads();
		// Eleven clicks give nine lines. The first showAdmobRewarded comes before
		// requestAdmobRewarded and prints nothing, so only the later show appears.
		Assert.Equal("AdMob banner shown: test-BannerId; AdMob banner hidden: test-BannerId; AdMob interstitial shown: test-InterstitialId; "
			+ "Unity Ads video shown: test-unityid; AppLovin interstitial shown: test-AppLovin_sdk_Key; AppLovin rewarded video shown: test-AppLovin_sdk_Key; "
			+ "Heyzap interstitial shown: test-heyzappid; AdColony interstitial shown: test-adcolonyZoneID; AdMob rewarded video shown: test-admobRewardedVideo",
			Ads("click showAdmobBanner", "click hideAdmobBanner", "click showAdmobInterstitial", "click showUnityAD", "click showApplovin",
				"click showRewardedApplovin", "click showHeyzap", "click adcolonyShow", "click showAdmobRewarded", "click requestAdmobRewarded", "click showAdmobRewarded"));
		Assert.Equal("AdMob small native shown: test-smallNativeID; AdMob medium native shown: test-mediumNativeID; AdMob large native shown: test-largeNativeID; "
			+ "AdMob small native hidden: test-smallNativeID; AdMob medium native hidden: test-mediumNativeID; AdMob large native hidden: test-largeNativeID",
			Ads("click showSmallNativeAd", "click showmediumNativeAd", "click showlargeNativeAd", "click hideSmallNativeAd", "click hideMediumNativeAd", "click hideLargeNativeAd"));
		AdsManager.Instance.appLovin.interstitial.ready = false;
		// loadApplovin makes the interstitial ready again without printing an ad line.
		Assert.Equal("Heyzap mediation test suite shown", Ads("click loadApplovin", "click showTestSuite"));
		Assert.True(AdsManager.Instance.appLovin.interstitial.ready);

		// Gives the Ads object's adInitialize an empty rewarded id, so request then show prints
		// only the "not loaded" line.
		typeof(adInitialize).GetField("admobRewardedVideo", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Obj("Ads").GetComponent<adInitialize>(), "");
		Assert.Equal("AdMob rewarded video not loaded: empty id", Ads("click requestAdmobRewarded", "click showAdmobRewarded"));
	}

	[Fact]
	public void LevelHooksFallThroughToTheNextReadyNetwork()
	{
		Fresh("CarSelection");
		Do("load Track1");
		Ads();
		Assert.Equal("Unity Ads video shown: test-unityid; Heyzap interstitial shown: test-heyzappid", Ads("click showUnityAdmobApplovin1", "click showHezapAdmob1"));
		// Starting a network again with an empty id leaves it not ready, so each hook moves on to
		// its next network.
		AdsManager.Instance.InitUnityadd("");
		AdsManager.Instance.InitHeyzap("");
		Ads();
		Assert.Equal("AdMob interstitial shown: test-InterstitialId; AdMob interstitial shown: test-InterstitialId", Ads("click showUnityAdmobApplovin1", "click showHezapAdmob1"));
		AdsManager.Instance.initAdmobInterstitial("");
		Ads();
		// With Unity Ads, Heyzap and AdMob all out, the two clicks give a single line. Only
		// showUnityAdmobApplovin1 reaches AppLovin.
		Assert.Equal("AppLovin interstitial shown: test-AppLovin_sdk_Key", Ads("click showUnityAdmobApplovin1", "click showHezapAdmob1"));
	}

	[Fact]
	public void RewardedVideoPays5000OncePerWatch()
	{
		Fresh("CarSelection", "cashEarned=1000");
		Ads();
		Assert.Equal("Unity Ads rewarded video shown: test-unityid", Ads("click rewardedVideoFtn", "wait 0.2"));
		// 1000 preset plus a 5000 reward. The second watch, through AppLovin, gives 6000 + 5000 =
		// 11000.
		Assert.Equal("$6000", Label("cash"));
		AdsManager.Instance.InitUnityadd("");
		Ads();
		Assert.Equal("AppLovin rewarded video shown: test-AppLovin_sdk_Key", Ads("click rewardedVideoFtn", "wait 0.2"));
		Assert.Equal("$11000", Label("cash"));
	}

	[Fact]
	public void PauseShowsBannerAndInterstitialUnlessBundlePurchased()
	{
		Fresh("CarSelection");
		Ads("load Track1", "wait 3");
		Assert.Equal("AdMob banner shown: test-BannerId; AdMob interstitial shown: test-InterstitialId", Ads("key Escape"));
		Assert.True(Shown("pausePanel"));

		Fresh("CarSelection", "bundlePurchased=true");
		Ads("load Track1", "wait 3");
		// With the bundle bought, the pause button opens the panel but shows no ads.
		Assert.Equal("", Ads("click pause"));
		Assert.True(Shown("pausePanel"));
	}

	[Fact]
	public void ExperienceAdCallsVast3DAfterTwoSecondsOfGameTime()
	{
		Fresh("CarSelection");
		CallAdManager vast = Obj("ExperienceAds").GetComponent<CallAdManager>();
		Do("wait 1.9");
		Assert.False(vast.shown);
		Time.timeScale = 0;
		// With timeScale 0 each frame adds 0 game time, so the game clock stays at 1.9 s. The next
		// 0.2 s takes it past 2.
		Do("wait 1");
		Assert.False(vast.shown);
		Time.timeScale = 1;
		Do("wait 0.2");
		Assert.True(vast.shown);
	}
}
