/*
 * Activates only the car whose name matches GameManager's current vehicle index.
 */
using UnityEngine;

public class CarSelection : MonoBehaviour {

	public GameObject[] Cars;
	public GameObject arrow;
	
	void Awake(){
		setCar(Singleton<GameManager>.Instance.currentVehicleIndex);
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	private void setCar(int CarNum)
	{
		foreach( GameObject car in Cars)
		{	
			// Matching is by name: index 2 activates the object named PoliceCar2 and hides every
			// other car, and the arrow, if set, is reparented to it.
			if(car.gameObject.name ==("PoliceCar"+CarNum))
			{
				car.gameObject.SetActive(true);
				
				if(arrow != null){
					arrow.transform.parent = car.transform;
				}
			}
			else
			{
				car.gameObject.SetActive(false);
			}
		}
	}



}
