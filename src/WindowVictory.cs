/*
 * Victory window: shows banner and interstitial ads and offers the rate popup once, at level index
 * 13. After four seconds it resets the timeOut countdown and destroys itself half a second later.
 */
using UnityEngine;

public class WindowVictory : Window
{

	void Start()
	{
		IAS_Manager.Instance.ResetMainBanners();		
		AdMob_Manager.Instance.showBanner(false, true);

		if( !PlayerInfo.rateMeShown && 
		    Singleton<GameManager>.Instance.currentLevelIndex == 13 )
		{
			Instantiate(Singleton<GameManager>.Instance.prefabs.popUpRateMe);
			// Saving rateMeShown keeps the popup from appearing on later wins.
			PlayerInfo.rateMeShown = true;
			PlayerInfo.SaveValues();
		}
		
		AdMob_Manager.Instance.showInterstitial(true);
		this.Invoke("resetValues", 4);
	}
	
	void OnDestroy(){
		AdMob_Manager.Instance.hideBanner(false);
	}
	
	void resetValues(){
		TimeOut refill = GameObject.Find("timeOut").GetComponent<TimeOut>();
		refill.Reset();
		Destroy(gameObject, 0.5f);
	}
}
