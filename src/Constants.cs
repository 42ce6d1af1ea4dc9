/*
 * Keeps music and sound settings as integer preferences; 0, or a key never set, means on, any
 * other value off.
 */
using UnityEngine;

public class Constants {

	public static bool isMusicOn () {
		return PlayerPrefs.GetInt ("music") == 0;
	}

	public static bool isSoundOn () {
		return PlayerPrefs.GetInt ("sound") == 0;
	}

	public static void setMusic (int val) {
		PlayerPrefs.SetInt ("music", val);
	}

	public static void setSound (int val) {
		PlayerPrefs.SetInt ("sound", val);
	}
}
