// Stand-in for the Unity engine's Material (the engine is not here): keeps named colours (color is "_Color"; a colour never set is white), the main texture and its offset and scale. Nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		public Texture mainTexture;
		public Vector2 mainTextureOffset = new Vector2(0f, 0f);
		public Vector2 mainTextureScale = new Vector2(1f, 1f);

		private Dictionary<string, Color> colors = new Dictionary<string, Color>();
		private Material colorsOwner;

		public Color color
		{
			get { return GetColor("_Color"); }
			set { SetColor("_Color", value); }
		}

		public Color GetColor(string propertyName)
		{
			Color c;
			if (colors.TryGetValue(propertyName, out c)) return c;
			return new Color(1f, 1f, 1f, 1f);
		}

		public void SetColor(string propertyName, Color c)
		{
			// A copy made by Instantiate starts with its original's colours; it takes a copy of its own before the first change.
			if (!ReferenceEquals(colorsOwner, this))
			{
				colors = new Dictionary<string, Color>(colors);
				colorsOwner = this;
			}
			colors[propertyName] = c;
		}
	}
}
