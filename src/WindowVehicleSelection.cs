/*
 * Vehicle selection window: logs the Bus Selection screen and shows an AdMob banner until the
 * window is destroyed.
 */
using UnityEngine;

public class WindowVehicleSelection : Window
{
	void Start(){
		AdMob_Manager.Instance.showBanner(false, true);
		GoogleAnalytics.Instance.LogScreen("Bus Selection");	
	}

	void Update(){
	
	}
	
	void OnDestroy(){
		AdMob_Manager.Instance.hideBanner(false);
	}
}
