// Stand-in for the Unity engine's Texture2D (the engine is not here): an image that keeps only its width and height in pixels (1 by 1 when blank).
namespace UnityEngine
{
	public class Texture2D : Texture
	{
		public int width = 1;
		public int height = 1;

		public Texture2D()
		{
		}

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}
}
