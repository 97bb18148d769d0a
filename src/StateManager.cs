/// <summary>
/// Holds the current game state and moves between states.
/// </summary>
public class StateManager {

	private IGameState currentState;

	public IGameState GetCurrentState(){
		return currentState;
	}

	public void ChangeState(IGameState state){
		if(currentState != null){
			currentState.OnExit();
		}
		currentState = state;
		if(currentState != null){
			currentState.OnEnter();
		}
	}

	public void Update(){
		if(currentState != null){
			currentState.Update();
		}
	}
}
