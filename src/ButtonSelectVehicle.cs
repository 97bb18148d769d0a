/*
 * Clicking stores this button's vehicleIndex as GameManager's current vehicle.
 */
using UnityEngine;

public class ButtonSelectVehicle : MonoBehaviour
{
	public int vehicleIndex;
	
	void OnClick(){
		Singleton<GameManager>.Instance.currentVehicleIndex = this.vehicleIndex;
	}
}
