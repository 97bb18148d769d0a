/// <summary>
/// Driving: the vehicle may move.
/// </summary>
public class ActionPhaseState : IGameState {

	private GameManager manager;

	public ActionPhaseState(GameManager manager){
		this.manager = manager;
	}

	public void Initialize(int index){
	}

	public void OnEnter(){
		manager.busCanMove = true;
	}

	public void OnExit(){
	}

	public void Update(){
	}
}
