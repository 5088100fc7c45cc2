// Stand-in for the Heyzap SDK: no real ads, each ad prints a line instead.
using UnityEngine;

public class Heyzap : StandInNetwork
{
	public readonly StandInAd interstitial;

	public Heyzap () : base ("Heyzap")
	{
		interstitial = new StandInAd (this, "interstitial", AdKind.FullScreen);
	}

	/// <summary>
	/// Shows the mediation test suite, once Heyzap is started.
	/// </summary>
	public void ShowTestSuite ()
	{
		if (!started)
			return;
		Debug.Log ("Heyzap mediation test suite shown");
	}
}
