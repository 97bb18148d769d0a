/// <summary>
/// Groups the shared constants in one place: the tag names, the scene name parts, two fixed counts
/// and the sound effect names.
/// </summary>
public static class Constants
{
    public const string TAG_GOAL = "GOAL";
    public const string TAG_OBSTACLE = "OBSTACLE";
    public const string TAG_FINALSTAGE = "FINALSTAGE";
    public const string TAG_VEHICLE = "VEHICLE";
    public const string TAG_PAD = "PAD";
    public const string TAG_LOADING = "LOADING";
    public const string TAG_ROTATING = "ROTATING";


    /// <summary>
    /// These are const values, so their text and numbers are copied into every place that reads
    /// them when that code is compiled.
    /// </summary>
    public const string LEVEL_LOADING = "Loading";
    public const string LEVEL_SUFFIX = "Level";
    public const string LEVEL_MAIN_MENU = "MainMenu";
    public const int LEVEL_COUNT = 20;
    public const int PLAY_COUNT = 4;
    /// <summary>
    /// Sound effect names are plain strings, and nothing here ties them to an asset.
    /// </summary>
    public const string SFX_VICTORY = "sfx_cheering";
    public const string SFX_RUNNING = "sfx_running";
    public const string SFX_CRASH = "sfx_crash";
    public const string SFX_BRAKES = "sfx_brakes";
    public const string SFX_ENGINE_START = "sfx_engineStart";
    public const string SFX_REVERSE = "sfx_reverse";

}
