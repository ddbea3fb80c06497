// Stand-in for the Unity engine's GUILayoutOption (the engine is not here): a layout hint that nothing reads.
namespace UnityEngine
{
	public class GUILayoutOption
	{
	}
}
