// Stand-in for the Unity engine's AnimationState (the engine is not here): one named clip of an Animation with its time, speed, weight, enabled flag, layer and modes.
namespace UnityEngine
{
	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float time;
		public float speed = 1f;
		public float weight;
		public bool enabled;
		public int layer;
		public WrapMode wrapMode = WrapMode.Default;
		public AnimationBlendMode blendMode = AnimationBlendMode.Blend;

		public AnimationState(string name, AnimationClip clip)
		{
			this.name = name;
			this.clip = clip;
		}

		public float length
		{
			get { return clip != null ? clip.length : 0f; }
		}

		public float normalizedTime
		{
			get { return length > 0f ? time / length : 0f; }
			set { time = value * length; }
		}

		internal AnimationState Copy()
		{
			return (AnimationState)MemberwiseClone();
		}

		internal void Stop()
		{
			enabled = false;
			time = 0f;
		}
	}
}
