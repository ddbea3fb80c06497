// Stand-in for the Unity engine's AnimationClip (the engine is not here): a named clip that keeps only its length in seconds.
namespace UnityEngine
{
	public class AnimationClip : Object
	{
		public float length = 1f;

		public AnimationClip()
		{
		}

		public AnimationClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}
}
