using UnityEngine;

public class rampPosition : MonoBehaviour {


	GameObject player;
	private float leftPos;
	private float rightPos;
	private bool movePlayer;
	private GameObject target_obj;
	// Use this for initialization
	void Start () {
		player = GameObject.FindWithTag("Player");
		// A band 0.15 either side of the ramp; a ramp at x = 2 gives 1.85 and 2.15.
		leftPos = transform.position.x - 0.15f; 
		rightPos = transform.position.x + 0.15f;
		movePlayer = false;
	}
	
	// Update is called once per frame
	void Update () {


	}
}
