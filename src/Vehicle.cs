using UnityEngine;

/// <summary>
/// Camera mounts of a vehicle, looked up on the object tagged VEHICLE.
/// </summary>
public class Vehicle : MonoBehaviour {
	public Transform cameraTransform1;
	public Transform cameraTransform2;
	public Transform cameraTransform3;
	public GameObject cameraTarget;
}
