/*
 * Spins four wheel objects about local x each frame at 90 degrees per second times static speed,
 * which Start resets to 5.
 */
using UnityEngine;

public class Rotatewheels : MonoBehaviour {
	
	public GameObject WheeLF;
	public GameObject WheelFR;
	public GameObject WheelRL;
	public GameObject WheelRR;
	public static int speed=5;
	

	
	void  Start () {
	speed =5;
	}
	
	void  Update ()
	{
	
		WheeLF.transform.Rotate(90 *Time.deltaTime*speed, 0, 0);
		WheelFR.transform.Rotate(90 *Time.deltaTime*speed, 0, 0);
		WheelRL.transform.Rotate(90 *Time.deltaTime*speed, 0, 0);
		WheelRR.transform.Rotate(90 *Time.deltaTime*speed, 0, 0);
		
	}
}
