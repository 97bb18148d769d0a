using UnityEngine;

/// <summary>
/// What the game keeps across scenes: the controls' values, the current level, vehicle and camera,
/// the level clock and the game states.
/// </summary>
public class GameManager : MonoBehaviour {

	public bool accelerating = false;
	public int currentLevelIndex = 1;
	public int currentVehicleIndex = 0;
	public int currentGear = 0;
	public float soundVolume = 1f;
	public bool isGameReady = true;
	public float acumWheelRotation = 0;
	public bool busCanMove = true;
	public float levelTimeLimit = 180f;
	public StateManager stateManager = new StateManager();
	public GameStates gameStates;
	public Prefabs prefabs = new Prefabs();

	private int currentCameraIndex = 0;
	private float currentTime = 0;
	private GameObject preCloseWindow;

	void Awake(){
		DontDestroyOnLoad(gameObject);
		PlayerInfo.LoadValues();
		soundVolume = PlayerInfo.soundOn ? 1f : 0f;
		gameStates.actionPhase = new ActionPhaseState(this);
		gameStates.victory = new VictoryState(this);
	}

	void Update(){
		stateManager.Update();
		// While the pre-close window stands, the same key press is its own to close it.
		if(Input.GetKeyDown(KeyCode.Escape) && !preCloseWindow){
			setPreClose(true);
		}
	}

	public int GetCurrentCameraIndex(){
		return currentCameraIndex;
	}

	public void SetCurrentCameraIndex(int index){
		currentCameraIndex = index;
	}

	public float GetCurrentTime(){
		return currentTime;
	}

	public void SetCurrentTime(float time){
		currentTime = time;
	}

	/// <summary>
	/// Starts level n afresh: its clock from levelTimeLimit, the driving values cleared.
	/// </summary>
	public void LoadLevel(int level){
		currentLevelIndex = level;
		accelerating = false;
		acumWheelRotation = 0;
		currentGear = 0;
		currentTime = levelTimeLimit;
		Application.LoadLevel(Constants.LEVEL_SUFFIX + level);
		stateManager.ChangeState(gameStates.actionPhase);
	}

	public void BackToMenu(){
		Application.LoadLevel(Constants.LEVEL_MAIN_MENU);
	}

	/// <summary>
	/// Opening the pre-close window stops time; closing it starts time again.
	/// </summary>
	public void setPreClose(bool open){
		if(open){
			preCloseWindow = (GameObject)Instantiate(prefabs.windowPreClose);
		}
		Time.timeScale = open ? 0 : 1;
	}
}
