using UnityEngine;

/// <summary>
/// The thief is caught: the next level is unlocked and the victory window shown; play resumes
/// once that window has closed.
/// </summary>
public class VictoryState : IGameState {

	private GameManager manager;
	private int wonLevel;
	private GameObject window;

	public VictoryState(GameManager manager){
		this.manager = manager;
	}

	/// <summary>
	/// index is the level that was won.
	/// </summary>
	public void Initialize(int index){
		wonLevel = index;
	}

	public void OnEnter(){
		manager.busCanMove = false;
		int nextLevel = System.Math.Min(wonLevel + 1, Constants.LEVEL_COUNT);
		if(PlayerInfo.currentUnlockedLevel < nextLevel){
			PlayerInfo.currentUnlockedLevel = nextLevel;
			PlayerInfo.SaveValues();
		}
		window = (GameObject)Object.Instantiate(manager.prefabs.windowVictory);
	}

	public void OnExit(){
	}

	public void Update(){
		if(!window){
			manager.stateManager.ChangeState(manager.gameStates.actionPhase);
		}
	}
}
