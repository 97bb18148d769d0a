/*
 * Main menu window that logs the Main Menu screen view on start.
 */
using UnityEngine;

public class WindowMainMenu : Window
{
	public GameObject mainMenuObject;	
	
	void Start(){
		GoogleAnalytics.Instance.LogScreen("Main Menu");
	}
	
	void Update(){
	
	}
}
