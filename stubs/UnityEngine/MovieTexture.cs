// Stand-in for the Unity engine's MovieTexture (the engine is not here): a movie that only remembers that it was started; nothing is shown.
namespace UnityEngine
{
	public class MovieTexture : Texture
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
	}
}
