using UnityEngine;

public class ButtonNextLevel : MonoBehaviour {
	
	void OnClick()
	{
		// Below LEVEL_COUNT loads currentLevelIndex; from LEVEL_COUNT upward returns to the menu.
		if( Singleton<GameManager>.Instance.currentLevelIndex < Constants.LEVEL_COUNT )
		{
			Singleton<GameManager>.Instance.LoadLevel(Singleton<GameManager>.Instance.currentLevelIndex);
		}
		else
		{
			Singleton<GameManager>.Instance.BackToMenu();
		}
	}
}
