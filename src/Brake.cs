/*
 * Brake button: pressing cancels acceleration on GameManager and brakes the tagged PlayerVehicle,
 * and releasing lets the brake go.
 */
using UnityEngine;

public class Brake : MonoBehaviour
{
	PlayerVehicle vehicle;
	
	void Start(){
		vehicle = GameObject.FindGameObjectWithTag(Constants.TAG_VEHICLE).GetComponent<PlayerVehicle>();
	}
	
	void OnPress( bool isPressed)
	{
		if( isPressed )
		{
			Singleton<GameManager>.Instance.accelerating = false;
			vehicle.PressBrake();
		}
		else
		{
			vehicle.ReleaseBrake();
		}
	}
}
