// Stand-in for the Unity engine's Screen (the engine is not here): a fixed screen size.
namespace UnityEngine {
	public static class Screen {
		public static int width = 1024;
		public static int height = 768;
		public static bool showCursor = true;
	}
}
