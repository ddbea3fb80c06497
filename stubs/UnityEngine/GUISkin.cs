// Stand-in for the Unity engine's GUISkin (the engine is not here): a skin that keeps its label style.
namespace UnityEngine
{
	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
	}
}
