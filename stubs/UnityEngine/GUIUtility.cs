// Stand-in for the Unity engine's GUIUtility (the engine is not here): nothing is drawn, so scaling the GUI does nothing.
namespace UnityEngine
{
	public static class GUIUtility
	{
		public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint)
		{
		}
	}
}
