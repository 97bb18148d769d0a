/*
 * Failure window: resets IAS banners and shows an AdMob banner while open, hiding the banner when
 * destroyed.
 */
using UnityEngine;

public class WindowFailure : Window
{	
	void Start(){
		IAS_Manager.Instance.ResetMainBanners();
		AdMob_Manager.Instance.showBanner(false, true);
	}
	
	void Update(){
	
	}
	
	void OnDestroy(){
		AdMob_Manager.Instance.hideBanner(false);
	}
}
