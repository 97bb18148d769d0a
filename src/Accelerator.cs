/*
 * Drives GameManager.accelerating from a held button: every held frame sets it true, and after
 * release it stays true until the release has lasted longer than ACCEL_WAIT_TIME.
 */
using UnityEngine;

public class Accelerator : MonoBehaviour {

	private const float ACCEL_WAIT_TIME = .5f;
	
	private float accelerationTimer = 0;
	private bool buttonBeingPressed = false;

	void OnPress(bool isPressed){
		buttonBeingPressed = isPressed;
	}
	
	void Update () {
		if(buttonBeingPressed){
			Singleton<GameManager>.Instance.accelerating = true;
			accelerationTimer = 0;
		} else {
			accelerationTimer += Time.deltaTime;
			// Every held frame restarts the timer, so a 0.3 s release keeps acceleration on, and
			// only a gap past 0.5 s clears it.
			if(accelerationTimer > ACCEL_WAIT_TIME && Singleton<GameManager>.Instance.accelerating){
				Singleton<GameManager>.Instance.accelerating = false;
			}
		}
	}
}
