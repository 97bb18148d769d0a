using UnityEngine;

public class ThiefFollowArrow : MonoBehaviour {
	public Transform target;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns every frame to face the target; target must be assigned.
		transform.LookAt(target);
	}
}
