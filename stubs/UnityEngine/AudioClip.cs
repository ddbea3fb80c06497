// Stand-in for the Unity engine's AudioClip (the engine is not here): a named sound that keeps only its length in seconds; no samples.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length = 1f;

		public AudioClip()
		{
		}

		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}
}
