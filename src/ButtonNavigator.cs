using UnityEngine;

public class ButtonNavigator : MonoBehaviour {
	
	public int levelNumber = 1;
	
	// Use this for initialization
	void Start () {
			
	}
	
	/// <summary>
	/// Passes this button's levelNumber to the game manager's LoadLevel.
	/// </summary>
	void OnClick()
	{
		Singleton<GameManager>.Instance.LoadLevel(levelNumber);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
