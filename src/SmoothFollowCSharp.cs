using System;
using UnityEngine;
 
/// <summary>
/// Chase camera that trails the object tagged playerControl, matching its yaw and height with
/// damping.
/// </summary>
[AddComponentMenu("Camera-Control/Smooth Follow CSharp")]
public class SmoothFollowCSharp : MonoBehaviour
{	
	// The target we are following
	Transform target;
	// The distance in the x-z plane to the target
	public float distance = 10.0f;
	// the height we want the camera to be above the target
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	// Set while the game is paused: the camera holds still.
	public bool ispause;
	
	
	void Start() 
	{
		// Looked up once, so a player spawned later is not picked up.
		target = GameObject.FindGameObjectWithTag("playerControl").transform;
	}
	
	void  LateUpdate ()
	{
		// Early out if we don't have a target or the game is paused
		if (!target || ispause)
		{
			return;
		}
		// Calculate the current rotation angles
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
	
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
	
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
		// Set the height of the camera
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
		
		transform.LookAt(target);
	}
}
