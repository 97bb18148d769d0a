using UnityEngine;

/// <summary>
/// This is interface for states.
/// </summary>
public interface IGameState
{
    /// <summary>
    /// Initialize receives an index before the state is used; OnEnter and OnExit run around the
    /// state being active.
    /// </summary>
    void Initialize(int index);
    void OnEnter();
    void OnExit();
    void Update();
}
