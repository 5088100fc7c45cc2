using UnityEngine;

/// <summary>
/// On the main camera: steps through its camera views, one shown at a time.
/// </summary>
public class CameraControl : MonoBehaviour {

	public GameObject[] views;
	private int current;

	public void Next () {
		views[current].SetActive(false);
		current = (current + 1) % views.Length;
		views[current].SetActive(true);
	}
}
