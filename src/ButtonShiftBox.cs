/*
 * Gearbox toggle: gear 0 shows the forward sprite and gear 1 the reverse sprite, and each release
 * flips between the two.
 */
using UnityEngine;

public class ButtonShiftBox : MonoBehaviour {

	public UISprite forward;
	public UISprite reverse;
	
	void Start(){
		// A gear other than 0 or 1 leaves both sprites as they were set in the scene.
		if( Singleton<GameManager>.Instance.currentGear == 1 )
		{
			forward.gameObject.SetActiveRecursively(false);
			reverse.gameObject.SetActiveRecursively(true);
		}
		else if( Singleton<GameManager>.Instance.currentGear == 0 ){
			
			forward.gameObject.SetActiveRecursively(true);
			reverse.gameObject.SetActiveRecursively(false);
		}
	}
	
	void OnPress( bool isPressed)
	{
		// Acting on release rather than press gives one flip per tap; for example, gear 0 becomes
		// 1 and the reverse sprite shows.
		if( !isPressed )
		{
			if( Singleton<GameManager>.Instance.currentGear == 0 )
			{
				Singleton<GameManager>.Instance.currentGear = 1;
				forward.gameObject.SetActiveRecursively(false);
				reverse.gameObject.SetActiveRecursively(true);
			}
			else if( Singleton<GameManager>.Instance.currentGear == 1 )
			{
				Singleton<GameManager>.Instance.currentGear = 0;
				forward.gameObject.SetActiveRecursively(true);
				reverse.gameObject.SetActiveRecursively(false);
			}
		}
	}
}
