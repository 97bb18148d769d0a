using UnityEngine;

/// <summary>
/// Progress and settings kept in PlayerPrefs.
/// </summary>
public static class PlayerInfo {

	public static int currentUnlockedLevel = 1;
	public static bool soundOn = true;
	public static bool rateMeShown = false;

	/// <summary>
	/// Missing keys give the same defaults as the fields above; the flags are stored as 1 for true
	/// and 0 for false.
	/// </summary>
	public static void LoadValues(){
		currentUnlockedLevel = PlayerPrefs.GetInt("currentUnlockedLevel", 1);
		soundOn = PlayerPrefs.GetInt("soundOn", 1) == 1;
		rateMeShown = PlayerPrefs.GetInt("rateMeShown", 0) == 1;
	}

	public static void SaveValues(){
		PlayerPrefs.SetInt("currentUnlockedLevel", currentUnlockedLevel);
		PlayerPrefs.SetInt("soundOn", soundOn ? 1 : 0);
		PlayerPrefs.SetInt("rateMeShown", rateMeShown ? 1 : 0);
	}
}
