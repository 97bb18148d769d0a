using UnityEngine;

/// <summary>
/// Game states we use for controlling game loop
/// </summary>
public struct GameStates
{
    /// <summary>
    /// Initial state of game
    /// </summary>
    public IGameState initial;

    /// <summary>
    /// The action phase.
    /// </summary>
    public IGameState actionPhase;

    /// <summary>
    /// Pause state for game.
    /// </summary>
    public IGameState pause;

    /// <summary>
    /// State of the player who won the game.
    /// </summary>
    public IGameState victory;

    /// <summary>
    /// State of the player who lost the game.
    /// </summary>
    public IGameState defeat;

    /// <summary>
    /// Loading state
    /// </summary>
    public IGameState loading;
}
