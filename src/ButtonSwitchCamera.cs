using UnityEngine;

/// <summary>
/// Switches the main camera between three views of the tagged vehicle, keyed by GameManager's
/// camera index. Index 0 lets SmoothFollow chase cameraTarget from cameraTransform1 with no parent.
/// Indexes 1 and 2 clear the follow target, snap the camera to cameraTransform2 or
/// cameraTransform3, and parent it to the vehicle so it rides along. Start applies the stored
/// index, and each click advances it from 0 to 1 to 2 and back to 0.
/// </summary>
public class ButtonSwitchCamera : MonoBehaviour {

	private Vehicle vehicle;
	
	void Start() {
		vehicle = GameObject.FindGameObjectWithTag(Constants.TAG_VEHICLE).GetComponent<Vehicle>();
		if (Singleton<GameManager>.Instance.GetCurrentCameraIndex() == 2) {
			// Clearing the SmoothFollow target stops that component from steering the camera away
			// from the fixed mount.
			Camera.mainCamera.GetComponent<SmoothFollow>().target = null;
			Camera.mainCamera.transform.position = vehicle.cameraTransform3.position;
			Camera.mainCamera.transform.rotation = vehicle.cameraTransform3.rotation;
			Camera.mainCamera.transform.parent = vehicle.transform;
		} else if (Singleton<GameManager>.Instance.GetCurrentCameraIndex() == 1) {
			Camera.mainCamera.GetComponent<SmoothFollow>().target = null;
			Camera.mainCamera.transform.position = vehicle.cameraTransform2.position;
			Camera.mainCamera.transform.rotation = vehicle.cameraTransform2.rotation;
			Camera.mainCamera.transform.parent = vehicle.transform;
		} else if (Singleton<GameManager>.Instance.GetCurrentCameraIndex() == 0) { 
			Camera.mainCamera.GetComponent<SmoothFollow>().target = vehicle.cameraTarget.transform;
			// Unparenting keeps the vehicle from carrying the camera once SmoothFollow takes over.
			Camera.mainCamera.transform.parent = null;
			Camera.mainCamera.transform.position = vehicle.cameraTransform1.position;
			Camera.mainCamera.transform.rotation = vehicle.cameraTransform1.rotation;
		}
	}
	
	void OnClick() {
		// Index 0 moves to 1 (cameraTransform2), 1 moves to 2 (cameraTransform3), and 2 wraps back
		// to 0.
		if (Singleton<GameManager>.Instance.GetCurrentCameraIndex() == 0) { 
			Singleton<GameManager>.Instance.SetCurrentCameraIndex(1);
			Camera.mainCamera.GetComponent<SmoothFollow>().target = null;
			Camera.mainCamera.transform.position = vehicle.cameraTransform2.position;
			Camera.mainCamera.transform.rotation = vehicle.cameraTransform2.rotation;
			Camera.mainCamera.transform.parent = vehicle.transform;
		} else if (Singleton<GameManager>.Instance.GetCurrentCameraIndex() == 1) {
			Singleton<GameManager>.Instance.SetCurrentCameraIndex(2);
			Camera.mainCamera.GetComponent<SmoothFollow>().target = null;
			Camera.mainCamera.transform.parent = vehicle.transform;
			Camera.mainCamera.transform.position = vehicle.cameraTransform3.position;
			Camera.mainCamera.transform.rotation = vehicle.cameraTransform3.rotation;
		} else if (Singleton<GameManager>.Instance.GetCurrentCameraIndex() == 2) { 
			Singleton<GameManager>.Instance.SetCurrentCameraIndex(0);
			Camera.mainCamera.GetComponent<SmoothFollow>().target = vehicle.cameraTarget.transform;
			Camera.mainCamera.transform.parent = null;
			Camera.mainCamera.transform.position = vehicle.cameraTransform1.position;
			Camera.mainCamera.transform.rotation = vehicle.cameraTransform1.rotation;
		}
	}
}
