using UnityEngine;

public class ButtonNextLevel : MonoBehaviour {
	
	void OnClick()
	{
		// Below 20 loads currentLevelIndex; from 20 upward returns to the menu.
		if( Singleton<GameManager>.Instance.currentLevelIndex < 20 )
		{
			Singleton<GameManager>.Instance.LoadLevel(Singleton<GameManager>.Instance.currentLevelIndex);
		}
		else
		{
			Singleton<GameManager>.Instance.BackToMenu();
		}
	}
}
