/*
 * Each frame subtracts elapsed time from GameManager's current time and shows the result as mm:ss.
 */
using UnityEngine;

public class Timer : MonoBehaviour {
	
	private UILabel myLabel;
	
	// Use this for initialization
	void Start () {
		myLabel = GetComponent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () {
		Singleton<GameManager>.Instance.SetCurrentTime(Singleton<GameManager>.Instance.GetCurrentTime() - Time.deltaTime);
		// For example, 125.4 seconds floors to 2 minutes and 5 seconds, shown as 02:05.
		string minutes = Mathf.Floor(Singleton<GameManager>.Instance.GetCurrentTime() / 60).ToString("00");
		string seconds = Mathf.Floor(Singleton<GameManager>.Instance.GetCurrentTime() % 60).ToString("00");
		// Any negative time floors to negative minutes, so the label shows 00:00.
		if(int.Parse(minutes) <0 ){
			minutes ="00";
			seconds = "00";
		}
		
		myLabel.text = minutes + ":" + seconds;
	}
}
