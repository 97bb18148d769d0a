/*
 * Shows a tip on levels 2 and 3 and clears it once the player switches to gear 1 or to camera
 * index 1, respectively.
 */
using UnityEngine;

public class TipText : MonoBehaviour {
	
	private UILabel myLabel;
	
	// Use this for initialization
	void Start () {
		myLabel = GetComponent<UILabel>();
		switch (Singleton<GameManager>.Instance.currentLevelIndex){
			case 2:
				myLabel.text = "Tip: Tap the gearbox to switch to reverse!";
				break;
			case 3:
				myLabel.text = "Tip: Tap the camera to switch camera modes!";
				break;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Once cleared, the label stays empty; on other levels the label keeps its starting text.
		if(myLabel.text != string.Empty){
			switch (Singleton<GameManager>.Instance.currentLevelIndex){
				case 2:
				if( Singleton<GameManager>.Instance.currentGear == 1){
					myLabel.text = string.Empty;
				}
				break;
				case 3:
				if(Singleton<GameManager>.Instance.GetCurrentCameraIndex() ==1){
					myLabel.text = string.Empty;
				}
				break;
			}
		}
	}
}
