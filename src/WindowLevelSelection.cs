/*
 * Logs the Level Selection screen and shows an AdMob banner, which is hidden when the window is
 * destroyed.
 */
using UnityEngine;

public class WindowLevelSelection : Window {
	
	void Start(){
		GoogleAnalytics.Instance.LogScreen("Level Selection");
		AdMob_Manager.Instance.showBanner(false, true);
	}
	
	void OnDestroy(){
		AdMob_Manager.Instance.hideBanner(false);
	}
}
