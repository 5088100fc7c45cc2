/*
 * Two seconds after start, a coroutine calls call_Vast3D on the assigned CallAdManager.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class experianceAds : MonoBehaviour {
	public CallAdManager myObj;
	// Use this for initialization
	void Start () {
	
		StartCoroutine("waitTime");
	}
	IEnumerator waitTime()
	{
		yield return new WaitForSeconds(2f);
		myObj.call_Vast3D();
	}



}
