/*
 * Destroys the assigned window on click, first logging a rate-screen "No" when its name contains
 * PopupRateMe.
 */
using UnityEngine;

public class ButtonCloseWindow : MonoBehaviour {
	
	public GameObject parentWindow;
	
	void OnClick(){
		if(parentWindow.name.Contains("PopupRateMe")){
			GoogleAnalytics.Instance.LogEvent("Rate Screen", "No");
		}
		Destroy(parentWindow);
	}
	
}
