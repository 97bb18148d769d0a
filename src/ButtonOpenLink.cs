/*
 * Opens the URL held in the link field when clicked.
 */
using UnityEngine;

public class ButtonOpenLink : MonoBehaviour
{
	public string link;
	
	void OnClick()
	{
		Application.OpenURL(link);
	}
}
