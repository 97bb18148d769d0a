using UnityEngine;

/// <summary>
/// Windows that the game manager opens.
/// </summary>
[System.Serializable]
public class Prefabs {
	public GameObject popUpRateMe;
	public GameObject windowPreClose;
	public GameObject windowVictory;
}
