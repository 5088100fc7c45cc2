using UnityEngine;

/// <summary>
/// An opponent: drives towards its waypoints in turn, round and round, and counts its checkpoints.
/// SimpleGUI enables it and frees its rigidbody when the race starts.
/// </summary>
public class AI_Script : MonoBehaviour {

	public Transform[] waypoints;
	public float speed = 20;
	public int checkPoint;
	public static bool triggercrossed;
	private int current;

	void Start () {
		triggercrossed = false;
	}

	void Update () {
		if (waypoints.Length == 0)
		{
			return;
		}
		Vector3 toWaypoint = waypoints[current].position - transform.position;
		if (toWaypoint.magnitude < 2)
		{
			current = (current + 1) % waypoints.Length;
			toWaypoint = waypoints[current].position - transform.position;
		}
		transform.LookAt(waypoints[current]);
		rigidbody.velocity = toWaypoint.normalized * speed;
	}

	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "CheckPoint")
		{
			checkPoint++;
			// An opponent across the finish line stops the player's ranking.
			if (checkPoint == 6)
			{
				triggercrossed = true;
			}
		}
	}
}
