// Stand-in for the Unity Ads SDK: no real ads, each ad prints a line instead.
public class UnityAds : StandInNetwork
{
	public readonly StandInAd video;
	public readonly StandInAd rewardedVideo;

	public UnityAds () : base ("Unity Ads")
	{
		video = new StandInAd (this, "video", AdKind.FullScreen);
		rewardedVideo = new StandInAd (this, "rewarded video", AdKind.Rewarded);
	}
}
