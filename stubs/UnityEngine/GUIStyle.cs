// Stand-in for the Unity engine's GUIStyle (the engine is not here): keeps the font size.
namespace UnityEngine
{
	public class GUIStyle
	{
		public int fontSize;
	}
}
