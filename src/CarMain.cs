using UnityEngine;

/// <summary>
/// On the object named Main: holds the controls lock and puts a wrecked jeep back on its wheels.
/// </summary>
public class CarMain : MonoBehaviour {

	public static bool stopContols;

	void Start () {
		// A failed race leaves this set, so every race starts with controls.
		stopContols = false;
	}

	public void Reset () {
		Transform player = GameObject.FindGameObjectWithTag("playerControl").transform;
		player.rotation = Quaternion.Euler(0, player.eulerAngles.y, 0);
		player.rigidbody.velocity = Vector3.zero;
	}
}
