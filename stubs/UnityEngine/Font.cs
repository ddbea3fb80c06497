// Stand-in for the Unity engine's Font (the engine is not here): a font that keeps only its material; no glyphs.
namespace UnityEngine
{
	public class Font : Object
	{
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
	}
}
