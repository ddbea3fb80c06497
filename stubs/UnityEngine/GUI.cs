// Stand-in for the Unity engine's GUI (the engine is not here): keeps the colour and skin; nothing is drawn and a window's contents are not called.
namespace UnityEngine
{
	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static Color color = new Color(1f, 1f, 1f, 1f);
		public static GUISkin skin;

		public static void DrawTexture(Rect position, Texture image)
		{
		}

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			return clientRect;
		}
	}
}
