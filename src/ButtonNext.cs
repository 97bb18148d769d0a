/*
 * Picks one of two paths by the parent window's name: from WindowPreClose it logs a resume and
 * unpauses, and otherwise it reloads GameManager's current level and closes the window.
 */
using UnityEngine;

public class ButtonNext : MonoBehaviour
{	
	public GameObject parentWindow;
	public GameObject nextWindow;
	
	void OnClick()
	{
		if(parentWindow.name.Contains("WindowPreClose")){
			GoogleAnalytics.Instance.LogEvent("Backpage button click", "No (Resume)");
			Destroy(parentWindow);
			Singleton<GameManager>.Instance.setPreClose(false);
			// Hides every child of imagenFondo, but only when that object is in the scene.
			if(GameObject.Find("imagenFondo")){
				foreach(Transform imagenMuestra in GameObject.Find("imagenFondo").transform){
					imagenMuestra.gameObject.SetActive(false);
				}		
			}
			// Sets timeScale back to 1 so game time runs again.
			Time.timeScale = 1;
		}else{
			Singleton<GameManager>.Instance.LoadLevel(Singleton<GameManager>.Instance.currentLevelIndex);
			Destroy(parentWindow);
		}
	}
	
}
