using UnityEngine;

/// <summary>
/// On the player's jeep: counts its checkpoints, ends the lap at the sixth, holds the nitro count
/// and tells when the jeep lies on its roof.
/// </summary>
public class frictionEffect : MonoBehaviour {

	public bool lapFinished;
	public int checkPoint;
	public bool wreck;
	public static int nitroCount = 3;

	void Start () {
		nitroCount = 3;
	}

	void Update () {
		wreck = transform.up.y < 0;
	}

	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "CheckPoint")
		{
			checkPoint++;
			// The sixth checkpoint is the finish line. The mission is judged a second later, so a
			// GameOver that the finished lap brings on comes first.
			if (checkPoint == 6)
			{
				lapFinished = true;
				SimpleGUI.instance.Invoke("levelDialogue", 1f);
			}
		}
	}
}
