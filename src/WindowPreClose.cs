/*
 * Pressing Escape while this window exists resumes play. It logs the resume, destroys
 * parentWindow, clears the pre-close state, re-enables the rotating tractor's renderers and
 * restores the time scale.
 */
using UnityEngine;

public class WindowPreClose : Window
{		
	public GameObject parentWindow;
	
	public void Update(){
		if( Input.GetKeyDown(KeyCode.Escape) )
		{			
			GoogleAnalytics.Instance.LogEvent("Backpage button click", "No (Resume)");
			Destroy(parentWindow);
			Singleton<GameManager>.Instance.setPreClose(false);
			// The body and wheel renderers are re-enabled only when rotatingTractor is in the
			// scene.
			if(GameObject.Find("rotatingTractor")){
				GameObject.Find("body").renderer.enabled=true;
				GameObject.Find("Whl RL").renderer.enabled=true;
				GameObject.Find("Whl RR").renderer.enabled=true;
				GameObject.Find("Whl FL").renderer.enabled=true;
				GameObject.Find("Whl FR").renderer.enabled=true;
			}
			Time.timeScale = 1;
		}
	}
}
