// Stand-in for the Unity engine's ScriptableObject (the engine is not here): the base of the game's
// data assets (sound layers, subtitles, animations); it holds nothing of its own.
namespace UnityEngine
{
	public class ScriptableObject : Object
	{
	}
}
