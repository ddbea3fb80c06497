/// <summary>
/// Switches for the debug output of the game's parts; all off unless a developer turns one on.
/// </summary>
public static class Debugger
{
	public static bool AdventureManagerDebugger;
	public static bool CutsceneDebugger;
	public static bool CutsceneManagerDebugger;
	public static bool GameUIDebugger;
	public static bool SoundSystemDebugger;
	public static bool StateMachineDebugger;
	public static bool SubtitleManagerDebugger;
}
