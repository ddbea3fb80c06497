// Stand-in for the Unity engine's Animation (the engine is not here): named states that keep time, speed, weight and enabled; playing states advance by the frame time and a clip that does not loop stops at its end. Nothing is posed.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Behaviour, IEnumerable
	{
		// Frames per second used to turn the frame range of AddClip into a length.
		private const float FrameRate = 30f;

		public AnimationClip clip;
		public WrapMode wrapMode = WrapMode.Default;

		private List<AnimationState> stateList = new List<AnimationState>();
		private List<string> queueList = new List<string>();
		private Animation listsOwner;

		// A copy made by Instantiate starts with its original's lists; it takes copies of its own on first use.
		private List<AnimationState> states
		{
			get
			{
				if (!ReferenceEquals(listsOwner, this))
				{
					List<AnimationState> copy = new List<AnimationState>();
					for (int i = 0; i < stateList.Count; i++)
					{
						copy.Add(stateList[i].Copy());
					}
					stateList = copy;
					queueList = new List<string>(queueList);
					listsOwner = this;
				}
				return stateList;
			}
		}

		private List<string> queued
		{
			get
			{
				if (!ReferenceEquals(listsOwner, this)) stateList = states;
				return queueList;
			}
		}

		// A state is made on first use; with no clip known it gets a blank clip of 1 second.
		public AnimationState this[string name]
		{
			get
			{
				AnimationState state = Find(name);
				if (state == null)
				{
					state = new AnimationState(name, new AnimationClip(name, 1f));
					states.Add(state);
				}
				return state;
			}
		}

		public bool isPlaying
		{
			get
			{
				for (int i = 0; i < states.Count; i++)
				{
					if (states[i].enabled) return true;
				}
				return false;
			}
		}

		public bool IsPlaying(string name)
		{
			AnimationState state = Find(name);
			return state != null && state.enabled;
		}

		public bool Play()
		{
			if (clip == null) return false;
			return Play(clip.name);
		}

		public bool Play(string name)
		{
			return Play(name, PlayMode.StopSameLayer);
		}

		public bool Play(string name, PlayMode mode)
		{
			AnimationState state = this[name];
			for (int i = 0; i < states.Count; i++)
			{
				if (states[i] != state && (mode == PlayMode.StopAll || states[i].layer == state.layer))
				{
					states[i].Stop();
				}
			}
			state.enabled = true;
			state.weight = 1f;
			return true;
		}

		public bool Play(string name, AnimationPlayMode mode)
		{
			if (mode == AnimationPlayMode.Mix)
			{
				AnimationState state = this[name];
				state.enabled = true;
				state.weight = 1f;
				return true;
			}
			if (mode == AnimationPlayMode.Queue)
			{
				PlayQueued(name);
				return true;
			}
			return Play(name);
		}

		public AnimationState PlayQueued(string name, QueueMode queue = QueueMode.CompleteOthers, PlayMode mode = PlayMode.StopSameLayer)
		{
			if (queue == QueueMode.PlayNow || !isPlaying)
			{
				Play(name, mode);
			}
			else
			{
				queued.Add(name);
			}
			return this[name];
		}

		public void CrossFade(string name, float fadeLength = 0.3f, PlayMode mode = PlayMode.StopSameLayer)
		{
			Play(name, mode);
		}

		public AnimationState CrossFadeQueued(string name, float fadeLength = 0.3f, QueueMode queue = QueueMode.CompleteOthers, PlayMode mode = PlayMode.StopSameLayer)
		{
			return PlayQueued(name, queue, mode);
		}

		// The weight is set at once; a state blended to a weight above 0 plays, to 0 it stops playing.
		public void Blend(string name, float targetWeight = 1f, float fadeLength = 0.3f)
		{
			AnimationState state = this[name];
			state.weight = targetWeight;
			state.enabled = targetWeight > 0f;
		}

		public void Stop()
		{
			queued.Clear();
			for (int i = 0; i < states.Count; i++)
			{
				states[i].Stop();
			}
		}

		public void Stop(string name)
		{
			AnimationState state = Find(name);
			if (state != null) state.Stop();
		}

		public void Rewind()
		{
			for (int i = 0; i < states.Count; i++)
			{
				states[i].time = 0f;
			}
		}

		public void Rewind(string name)
		{
			AnimationState state = Find(name);
			if (state != null) state.time = 0f;
		}

		public void Sample()
		{
		}

		public void SyncLayer(int layer)
		{
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			Set(newName, new AnimationClip(newName, clip != null ? clip.length : 1f));
		}

		public void AddClip(AnimationClip clip, string newName, int firstFrame, int lastFrame, bool addLoopFrame = false)
		{
			Set(newName, new AnimationClip(newName, (lastFrame - firstFrame) / FrameRate));
		}

		public AnimationClip GetClip(string name)
		{
			AnimationState state = Find(name);
			return state != null ? state.clip : null;
		}

		public IEnumerator GetEnumerator()
		{
			return states.GetEnumerator();
		}

		internal WrapMode WrapModeOf(AnimationState state)
		{
			if (state.wrapMode != WrapMode.Default) return state.wrapMode;
			return wrapMode;
		}

		private AnimationState Find(string name)
		{
			for (int i = 0; i < states.Count; i++)
			{
				if (states[i].name == name) return states[i];
			}
			return null;
		}

		private void Set(string name, AnimationClip newClip)
		{
			AnimationState state = Find(name);
			if (state == null)
			{
				states.Add(new AnimationState(name, newClip));
			}
			else
			{
				state.clip = newClip;
			}
		}

		// Called by the frame loop each frame while enabled.
		private void Update()
		{
			float dt = Time.deltaTime;
			for (int i = 0; i < states.Count; i++)
			{
				AnimationState state = states[i];
				if (!state.enabled) continue;
				state.time += dt * state.speed;
				WrapMode mode = WrapModeOf(state);
				if (mode == WrapMode.Loop || mode == WrapMode.PingPong || mode == WrapMode.ClampForever) continue;
				bool ended = state.speed >= 0f ? state.time >= state.length : state.time <= 0f;
				if (ended) state.Stop();
			}
			if (queued.Count > 0 && !isPlaying)
			{
				string name = queued[0];
				queued.RemoveAt(0);
				Play(name);
			}
		}
	}
}
