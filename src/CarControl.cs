using UnityEngine;

/// <summary>
/// Drives the player's jeep by the chosen jeep's saved "maxSpeed" and "carAcceleration". SimpleGUI
/// enables it when the race starts and sets carBoost for a nitro shot.
/// </summary>
public class CarControl : MonoBehaviour {

	public static bool carBoost;
	public static bool groundhit;
	public static int switchCounter;
	public float distanceTravelled;
	public float currentHealth = 100;
	public float steerSpeed = 60;
	private float boostTime;
	private Vector3 lastPosition;

	void Start () {
		// Statics outlive a scene load, so each race starts without boost or ground contact.
		carBoost = false;
		groundhit = false;
		switchCounter = 0;
		lastPosition = transform.position;
	}

	void Update () {
		distanceTravelled += Vector3.Distance(transform.position, lastPosition);
		lastPosition = transform.position;

		// A nitro shot lifts the top speed by half for two seconds.
		float topSpeed = PlayerPrefs.GetInt("maxSpeed");
		if (carBoost)
		{
			topSpeed *= 1.5f;
			boostTime += Time.deltaTime;
			if (boostTime >= 2f)
			{
				carBoost = false;
				boostTime = 0;
			}
		}

		float throttle = CarMain.stopContols ? 0 : Input.GetAxis("Vertical");
		float steer = CarMain.stopContols ? 0 : Input.GetAxis("Horizontal");
		transform.Rotate(0, steer * steerSpeed * Time.deltaTime, 0);
		float speed = Vector3.Dot(rigidbody.velocity, transform.forward);
		speed = Mathf.MoveTowards(speed, throttle * topSpeed, PlayerPrefs.GetInt("carAcceleration") * Time.deltaTime);
		rigidbody.velocity = transform.forward * speed;
	}

	void OnCollisionEnter(Collision collision) {
		currentHealth -= 10;
		groundhit = true;
	}

	void OnCollisionExit(Collision collision) {
		groundhit = false;
	}
}
