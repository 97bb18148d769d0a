/*
 * Clicking spawns the selection window prefab and destroys the current window.
 */
using UnityEngine;

public class ButtonTapHere : MonoBehaviour {

	public GameObject parentWindow;
	public GameObject selectionWindow;
	
	void Start(){
		
	}
	
	void OnClick(){
		Instantiate(selectionWindow);
		Destroy(parentWindow);	
	}
}
