/*
 * Rate button with an optional confirm step: while requireConfirm is set, a click only swaps the
 * first text sprite for the second. The next click logs the choice, opens the store page and
 * destroys parentWindow if one is set.
 */
using UnityEngine;

public class ButtonRateMe : MonoBehaviour
{
	public GameObject parentWindow;
	public UISprite spriteTextOne;
	public UISprite spriteTextTwo;
	
	public bool requireConfirm = true;
	
	void Start()
	{
		if( spriteTextOne != null && spriteTextTwo != null )
		{
			spriteTextOne.gameObject.SetActiveRecursively(true);
			spriteTextTwo.gameObject.SetActiveRecursively(false);
		}
	}
	
	void OnClick()
	{
		if( !requireConfirm )
		{
			
			// With both sprites assigned, the click is logged as a rate-screen "Yes"; otherwise it
			// is logged as a back-page store click.
			if( spriteTextOne != null && spriteTextTwo != null )
			{
				GoogleAnalytics.Instance.LogEvent("Rate Screen", "Yes");
			}
			else
			{
				GoogleAnalytics.Instance.LogEvent("Backpage button click", "Rate (Open store)");
			}
				
			string rateAddress = "market://details?id=com.valratro.PoliceCarSimulator2015";
			Application.OpenURL(rateAddress);
			if(parentWindow != null )
				Destroy(parentWindow);
		}
		else
		{
			// Clearing the flag sends the next click down the store branch.
			requireConfirm = false;
			if( spriteTextOne != null && spriteTextTwo != null )
			{
				spriteTextOne.gameObject.SetActiveRecursively(false);
				spriteTextTwo.gameObject.SetActiveRecursively(true);
			}
		}
	}
}
