/*
 * Level button in the selection menu: the lock sprite shows while levelIndex is above
 * PlayerInfo.currentUnlockedLevel, and clicks act only on unlocked levels.
 */
using UnityEngine;

public class ButtonPlay : MonoBehaviour
{
	public GameObject parentWindow;
	public GameObject nextWindow;
	public int levelIndex;
	public GameObject lockedSprite;
	
	void Start()
	{
		if( PlayerInfo.currentUnlockedLevel < levelIndex )
		{
			lockedSprite.SetActiveRecursively(true);
		}
		else
		{
			lockedSprite.SetActiveRecursively(false);
		}
	}
	
	void OnClick()
	{
		// Stops the camera rotation, opens the next window, records the chosen level, then removes
		// this window.
		if( PlayerInfo.currentUnlockedLevel >= levelIndex )
		{
			RotateCam.Instance.roteme=false;
			Instantiate(nextWindow);
			Singleton<GameManager>.Instance.currentLevelIndex = levelIndex;
			Destroy(parentWindow);
		}
	}
}
