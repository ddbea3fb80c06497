// Stand-in for the Unity engine's GUIText (the engine is not here): keeps its text, font, size and material; its screen rectangle is worked out from the text with every character half as wide as the font size and every line as high. Nothing is drawn.
namespace UnityEngine
{
	public class GUIText : Behaviour
	{
		private const int DefaultFontSize = 16;

		public string text = "";
		public Font font;
		public int fontSize;

		private Material ownMaterial;

		public Material material
		{
			get
			{
				if (ownMaterial == null) ownMaterial = new Material();
				return ownMaterial;
			}
			set { ownMaterial = value; }
		}

		// The object's position is in viewport units (0 to 1), as the engine places texts.
		public Rect GetScreenRect(Camera camera)
		{
			float size = fontSize > 0 ? fontSize : DefaultFontSize;
			string[] lines = (text ?? "").Split('\n');
			int longest = 0;
			for (int i = 0; i < lines.Length; i++)
			{
				if (lines[i].Length > longest) longest = lines[i].Length;
			}
			float x = 0f;
			float y = 0f;
			if (transform != null)
			{
				x = transform.position.x * Screen.width;
				y = transform.position.y * Screen.height;
			}
			return new Rect(x, y, longest * size * 0.5f, lines.Length * size);
		}
	}
}
