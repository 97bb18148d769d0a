using UnityEngine;

public class RotateCam : MonoBehaviour {

	public Camera thisCam;
	public float crruntFielview;

	private static RotateCam instance;
	public Quaternion rot;
	
	public Vector3 pos;
	public Vector3 orgPos;
	
	public Transform SelectPosition;
	public Transform RotatePosition;

	public Transform target;
	
	public bool roteme;
	public bool applyBool;
	public float speedMod;
	
	//____________________	
	// A W A K E
	private void Awake(){
		speedMod = 0.2f;
		// ButtonPlay stops rotation on the last awakened instance.
		instance = this;
		// Saved rotation and position are restored by StopRotate.
		rot = transform.rotation;
		pos = transform.position;
		target.position = RotatePosition.position;
		orgPos = pos;
		roteme = true;
		applyBool = false;
		thisCam = GetComponent<Camera>();
		crruntFielview = 80f;
		
	}//AWAKE
	
	//___________________
	// I N S T A N C E S
	public static RotateCam Instance {
		get {
			return instance;
		}	
	}//INSTANCE
	
	//_________________
	// U N I T Y  -  U P D A T E
	
	void Update(){
	//here you always can see where you`re looking
		transform.LookAt( target );
	//here you start the roatation 
		if(roteme==true){
			// Field of view widens back toward 80 while rotating and narrows toward 60 when
			// stopped.
			if(thisCam.fieldOfView<80){
				thisCam.fieldOfView= thisCam.fieldOfView+100*Time.deltaTime;
			}
			StarRotate();//call the rotation function
		}

	//here you stop the rotation 
		if(roteme==false){
			if(thisCam.fieldOfView >= 60){
			thisCam.fieldOfView= thisCam.fieldOfView-100*Time.deltaTime;
			}
			StopRotate();//call the stop function
		}

		
			
	}//UPDATE
	
	
	//_________________
	// M E T H O D S 
	
	public void StarRotate(){
		// Resets position and target only once per rotation phase; StopRotate clears applyBool.
		if(applyBool==false){
				//change the occentered bool
				applyBool = true;
				
				transform.position =orgPos;//change the position of the camera
				target.position = RotatePosition.position;//change target 
			}
		// Moves left at 0.2 units per second while LookAt keeps facing the target, orbiting it.
		transform.Translate(-1*speedMod*Time.deltaTime,0,0);
	}
	
	
	//_______________
	public void StopRotate(){
		applyBool = false;
		transform.rotation=rot;
		transform.position=pos;
		target.position = SelectPosition.position;
		
		transform.Translate(0,0,0);
		
		
	}
	
		
	
}
