// Stand-in for the 3D VAST video ad plugin: no real ad, it prints a line instead.
using UnityEngine;

public class CallAdManager : MonoBehaviour
{
	public bool shown;

	public void call_Vast3D ()
	{
		shown = true;
		Debug.Log ("3D VAST ad shown");
	}
}
