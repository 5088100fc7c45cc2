/*
 * Counts a shared static timer down from ten seconds each frame and raises the brightness of both
 * lens flares in steps as it falls.
 */
using UnityEngine;
using UnityEngine.UI;

public class flares : MonoBehaviour {

	public GameObject flarer;
	public GameObject flarel;
	public static float timer = 10;
	// Use this for initialization
	void Start () {
		timer = 10f;	
	}
	
	// Update is called once per frame
	void Update () {
		timer -= Time.deltaTime;
			// Brightness is 0.5 while the timer is above 8, 0.55 from 8 down to just above 5, and
			// 0.89 at 5 or below, including negative values.
			if (timer <= 10f && timer > 8f) {
				flarer.GetComponent<LensFlare> ().brightness = 0.5f;
				flarel.GetComponent<LensFlare> ().brightness = 0.5f; 
			}
			else if (timer <= 8f && timer > 5f)
			{
				flarer.GetComponent<LensFlare> ().brightness = 0.55f;
				flarel.GetComponent<LensFlare> ().brightness = 0.55f; 
			}
		else if (timer <= 5f)
		{
			flarer.GetComponent<LensFlare> ().brightness = 0.89f;
			flarel.GetComponent<LensFlare> ().brightness = 0.89f; 
		}
	}
}
