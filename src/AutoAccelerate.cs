/*
 * Each click toggles a latch, and while the latch is on, every frame forces
 * GameManager.accelerating to true.
 */
using UnityEngine;

public class AutoAccelerate : MonoBehaviour {
	
	bool isActive = false;
	
	void OnClick(){
		isActive = !isActive;
	}

	void Update(){
		if(isActive){
			Singleton<GameManager>.Instance.accelerating = true;
		}
	}
}
