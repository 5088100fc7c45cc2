// Stand-in for the AdMob (Google Mobile Ads) SDK: no real ads, each ad prints a line instead.
// The game makes its AdMob ads itself, one per ad unit id.
using System;

namespace GoogleMobileAds.Api
{
	public class MobileAds : StandInNetwork
	{
		public MobileAds () : base ("AdMob")
		{
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize (320, 50);
		public readonly int width;
		public readonly int height;

		public AdSize (int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	/// <summary>
	/// A banner or native express ad placed on the screen.
	/// </summary>
	public class AdView : StandInAd
	{
		public AdSize size;
		public AdPosition position;

		public AdView (MobileAds admob, string format) : base (admob, format, AdKind.View)
		{
		}
	}

	// Only named by the client interfaces in src/GoogleMobileAds/Common.
	public class AdRequest
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}
}
