using UnityEngine;

/// <summary>
/// On the main camera: shakes it by a small random offset while a nitro boost runs.
/// </summary>
public class shakerJS : MonoBehaviour {

	public static bool ispause;
	public float amount = 0.1f;

	void Start () {
		ispause = false;
	}

	void LateUpdate () {
		if (CarControl.carBoost && !ispause)
		{
			transform.position += new Vector3(Random.Range(-amount, amount), Random.Range(-amount, amount), 0);
		}
	}
}
