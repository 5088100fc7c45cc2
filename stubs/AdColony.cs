// Stand-in for the AdColony SDK: no real ads, each ad prints a line instead.
namespace AdColony
{
	public class AppOptions
	{
	}

	public class AdOptions
	{
	}

	// Only named by the IAds interface in src/AdColony/AdColonyAdapter.cs.
	public class Zone
	{
	}

	/// <summary>
	/// An interstitial of one zone; the zone id is its id.
	/// </summary>
	public class InterstitialAd : StandInAd
	{
		public InterstitialAd (Ads adColony) : base (adColony, "interstitial", AdKind.FullScreen)
		{
		}
	}

	public class Ads : StandInNetwork
	{
		public readonly InterstitialAd interstitial;

		public Ads () : base ("AdColony")
		{
			interstitial = new InterstitialAd (this);
		}

		public void Configure (string appId, AppOptions options)
		{
			Start ();
		}

		public void RequestInterstitialAd (string zoneId, AdOptions options)
		{
			interstitial.Load (zoneId);
		}
	}
}
