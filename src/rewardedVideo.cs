using UnityEngine;

/// <summary>
/// Another script signals a reward by setting GetReward to "true"; this polls for it every frame.
/// </summary>
public class rewardedVideo : MonoBehaviour
{
	// Use this for initialization
	
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetString ("GetReward").Equals("true")) {
			// Cleared and saved before paying, so an interruption loses the 5000 rather than
			// paying twice.
			PlayerPrefs.SetString("GetReward", "false");
			PlayerPrefs.Save();
			PlayerPrefs.SetInt("cashEarned", PlayerPrefs.GetInt("cashEarned") + 5000);
			PlayerPrefs.Save();	
		}	
	}
	public void rewardedVideoFtn()
	{
		AdsManager.Instance.showRewardedUnityApplovin();
		print("calling video ad here");
	}
}
