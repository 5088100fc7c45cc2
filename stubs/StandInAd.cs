// Shared part of the ad-network stand-ins in stubs/ (AdMob, Unity Ads, Heyzap, AppLovin, AdColony):
// no real ads; each ad keeps whether it is ready and showing, and prints a line when shown or hidden.
using System;
using UnityEngine;

public class StandInNetwork
{
	public readonly string name;
	public bool started;

	public StandInNetwork (string name)
	{
		this.name = name;
	}

	public void Start ()
	{
		started = true;
		Debug.Log (name + " started");
	}
}

/// <summary>
/// A View ad (banner, native) stays loaded while it is shown and hidden; a FullScreen or Rewarded ad
/// is used up by one show and has to be loaded again.
/// </summary>
public enum AdKind
{
	View,
	FullScreen,
	Rewarded
}

public class StandInAd
{
	public readonly StandInNetwork network;
	public readonly string format;
	public readonly AdKind kind;
	public string id;
	public bool ready;
	/// <summary>
	/// Set by a show and cleared by a hide; nothing closes a full-screen ad, so it stays set.
	/// </summary>
	public bool showing;

	/// <summary>
	/// Raised by every show of a Rewarded ad: the stand-in's viewer always watches to the end.
	/// </summary>
	public event Action watchedToEnd;

	public StandInAd (StandInNetwork network, string format, AdKind kind)
	{
		this.network = network;
		this.format = format;
		this.kind = kind;
	}

	/// <summary>
	/// Ready only once the network was started and the id isn't empty.
	/// </summary>
	public void Load (string id)
	{
		this.id = id;
		ready = network.started && !string.IsNullOrEmpty (id);
		if (!network.started)
			Debug.Log (network.name + " " + format + " not loaded: " + network.name + " not started");
		else if (!ready)
			Debug.Log (network.name + " " + format + " not loaded: empty id");
	}

	/// <returns>False, having done nothing, when the ad isn't ready.</returns>
	public bool Show ()
	{
		if (!ready)
			return false;
		showing = true;
		ready = kind == AdKind.View;
		Debug.Log (network.name + " " + format + " shown: " + id);
		if (kind == AdKind.Rewarded && watchedToEnd != null)
			watchedToEnd ();
		return true;
	}

	public void Hide ()
	{
		if (!showing)
			return;
		showing = false;
		Debug.Log (network.name + " " + format + " hidden: " + id);
	}
}
