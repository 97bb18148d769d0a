/*
 * Counts totalTime down from 180 seconds on its label. When the time runs out, it freezes the
 * tagged vehicle's rigidbody once and spawns refillWindow. Reset restarts the count and unfreezes
 * the vehicle.
 */
using UnityEngine;

public class TimeOut : MonoBehaviour {
	
	private UILabel myLabel;
	public bool isPaused;
	public float totalTime = 180f;
	public GameObject refillWindow;
	// Use this for initialization
	void Start () {
		myLabel = GetComponent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () {
		if(totalTime >0){
			totalTime -=Time.deltaTime;
			string seconds = totalTime.ToString("0");
			myLabel.text = "Remaining Time: "+seconds;
			
		}else if(!isPaused){
			// isPaused makes the freeze and the window happen only once per countdown.
			isPaused = true;
			GameObject.FindGameObjectWithTag(Constants.TAG_VEHICLE).rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			 Instantiate(refillWindow);
			
		}
	}
	
	public void Reset(){
		isPaused = false;
		totalTime = 180f;
		GameObject.FindGameObjectWithTag(Constants.TAG_VEHICLE).rigidbody.constraints = RigidbodyConstraints.None;
	}
}
