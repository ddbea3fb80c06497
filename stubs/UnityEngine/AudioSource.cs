// Stand-in for the Unity engine's AudioSource (the engine is not here): keeps its clip, volume, loop flag and play position; a clip plays for its length (for ever when looped) as frames pass. No sound is made.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public bool loop;
		public float time;

		private AudioClip currentClip;
		private bool playing;
		private float oneShotLeft;

		// A new clip stops the old one and starts from the beginning.
		public AudioClip clip
		{
			get { return currentClip; }
			set
			{
				currentClip = value;
				playing = false;
				time = 0f;
			}
		}

		public bool isPlaying
		{
			get { return playing || oneShotLeft > 0f; }
		}

		// Plays from the current position: 0 after Stop or the clip's end, where Pause left it, or as set.
		public void Play()
		{
			if (currentClip != null) playing = true;
		}

		public void Pause()
		{
			playing = false;
		}

		public void Stop()
		{
			playing = false;
			time = 0f;
			oneShotLeft = 0f;
		}

		public void PlayOneShot(AudioClip shot)
		{
			if (shot != null && shot.length > oneShotLeft) oneShotLeft = shot.length;
		}

		// Called by the frame loop each frame while enabled.
		private void Update()
		{
			float dt = Time.deltaTime;
			if (oneShotLeft > 0f) oneShotLeft -= dt;
			if (!playing) return;
			time += dt;
			float length = currentClip != null ? currentClip.length : 0f;
			if (time < length) return;
			if (loop && length > 0f)
			{
				time %= length;
			}
			else
			{
				playing = false;
				time = 0f;
			}
		}
	}
}
