/*
 * While this object exists, GameManager.isGameReady is false and every listed button is hidden;
 * destroying the object sets isGameReady to true and shows the buttons again.
 */
using UnityEngine;

public class WindowControl : MonoBehaviour {

	public GameObject[] buttons;
	public bool[] buttonTypeIsTilt;
	// Use this for initialization
	void Awake(){
		
	}
	
	void Start () {
		Singleton<GameManager>.Instance.isGameReady = false;
		for(int ii = 0; ii < buttons.Length; ii++){
			buttons[ii].SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
			
	}
	
	void OnDestroy(){
		Singleton<GameManager>.Instance.isGameReady = true;
		for(int ii = 0; ii < buttons.Length; ii++){
			buttons[ii].SetActive(true);
		}
	}
}
