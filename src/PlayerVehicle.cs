using UnityEngine;

/// <summary>
/// The player's car: drives through its Rigidbody by the values the controls set on GameManager.
/// </summary>
public class PlayerVehicle : Vehicle {

	public float maxSpeed = 20f;
	public float maxReverseSpeed = 8f;
	public float acceleration = 6f;
	public float brakeDeceleration = 20f;
	public float coastDeceleration = 2f;
	public float turnRate = 0.01f;

	private bool braking = false;
	private float speed = 0;
	private Rigidbody body;

	void Awake(){
		body = GetComponent<Rigidbody>();
	}

	public void PressBrake(){
		braking = true;
	}

	public void ReleaseBrake(){
		braking = false;
	}

	void Update(){
		GameManager manager = Singleton<GameManager>.Instance;
		if(!manager.busCanMove){
			speed = 0;
		} else if(braking){
			speed = Mathf.MoveTowards(speed, 0, brakeDeceleration*Time.deltaTime);
		} else if(manager.accelerating){
			// Gear 0 drives forward, gear 1 backs up.
			float topSpeed = manager.currentGear == 1 ? -maxReverseSpeed : maxSpeed;
			speed = Mathf.MoveTowards(speed, topSpeed, acceleration*Time.deltaTime);
		} else {
			speed = Mathf.MoveTowards(speed, 0, coastDeceleration*Time.deltaTime);
		}
		// A positive wheel rotation turns left, more sharply the faster the car goes.
		transform.rotation = Quaternion.Euler(0, -manager.acumWheelRotation*turnRate*speed*Time.deltaTime, 0)*transform.rotation;
		body.velocity = transform.rotation*new Vector3(0, 0, speed);
	}

	void OnTriggerEnter(Collider other){
		GameManager manager = Singleton<GameManager>.Instance;
		if(other.gameObject.tag == Constants.TAG_GOAL && manager.stateManager.GetCurrentState() != manager.gameStates.victory){
			manager.gameStates.victory.Initialize(manager.currentLevelIndex);
			manager.stateManager.ChangeState(manager.gameStates.victory);
		}
	}
}
