// Stand-in for the AppLovin SDK: no real ads, each ad prints a line instead.
public class AppLovin : StandInNetwork
{
	public readonly StandInAd interstitial;
	public readonly StandInAd rewardedVideo;

	public AppLovin () : base ("AppLovin")
	{
		interstitial = new StandInAd (this, "interstitial", AdKind.FullScreen);
		rewardedVideo = new StandInAd (this, "rewarded video", AdKind.Rewarded);
	}
}
