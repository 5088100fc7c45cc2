/*
 * Plays or stops this object's audio at start, depending on the saved MusicOn string.
 */
using UnityEngine;

public class BGMusicManager : MonoBehaviour {
	void Start () {
		if (PlayerPrefs.GetString ("MusicOn") == "True") {
			audio.Play();
			AudioListener.volume = 1;
		}
		if (PlayerPrefs.GetString ("MusicOn") == "False") {
			audio.Stop();
		}
	}
}
