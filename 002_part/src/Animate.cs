using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays keyframes: each frame it advances every started keyframe (sequences, simultaneous groups,
/// moves, scales, tints, delays, clips, commands and calls) until it ends, then raises Finished with
/// its id. Made on first use, on an object of its own that is kept across scene loads.
/// </summary>
public class Animate : MonoBehaviour
{
	private static Animate instance;

	public static Animate Instance
	{
		get
		{
			if (instance == null)
			{
				GameObject go = new GameObject("Animate");
				DontDestroyOnLoad(go);
				instance = go.AddComponent<Animate>();
			}
			return instance;
		}
	}

	/// <summary>
	/// Easing functions (time, start, change, duration), indexed by Ease or AnimationEffect.
	/// </summary>
	public static readonly EaseFloat[] FloatDelegates = MakeEasings();

	/// <summary>
	/// Raised with the id of a started keyframe when it has played to its end (not when stopped).
	/// </summary>
	public event AnimateEventHandler Finished;

	private List<IAnimateKeyFrame> playing = new List<IAnimateKeyFrame>();

	/// <summary>
	/// Plays the keyframe from its beginning, restarting it if it is playing.
	/// </summary>
	public void StartKeyFrame(IAnimateKeyFrame keyFrame)
	{
		keyFrame.Begin();
		if (!playing.Contains(keyFrame))
			playing.Add(keyFrame);
	}

	public void Stop(IAnimateKeyFrame keyFrame)
	{
		playing.Remove(keyFrame);
	}

	public void StopKeyFrame(IAnimateKeyFrame keyFrame)
	{
		Stop(keyFrame);
	}

	public bool IsPlaying(IAnimateKeyFrame keyFrame)
	{
		return keyFrame != null && playing.Contains(keyFrame);
	}

	private void Update()
	{
		foreach (IAnimateKeyFrame keyFrame in playing.ToArray())
		{
			// A keyframe stopped by a call made while playing is skipped and does not finish.
			if (!playing.Contains(keyFrame) || keyFrame.Update() || !playing.Remove(keyFrame))
				continue;
			if (Finished != null)
				Finished(keyFrame.Id);
		}
	}

	private static EaseFloat[] MakeEasings()
	{
		// The In curve of each family over [0, 1], in the order of Ease.
		Func<float, float>[] ins = {
			p => p * p,
			p => p * p * p,
			p => p * p * p * p,
			p => p * p * p * p * p,
			p => 1f - Mathf.Cos(p * Mathf.PI / 2f),
			p => p == 0f ? 0f : Mathf.Pow(2f, 10f * (p - 1f)),
			p => 1f - Mathf.Sqrt(1f - p * p),
			p => p == 0f || p == 1f ? p : -Mathf.Pow(2f, 10f * (p - 1f)) * Mathf.Sin((p - 1.075f) * 2f * Mathf.PI / 0.3f),
			p => p * p * (2.70158f * p - 1.70158f),
			p => 1f - BounceOut(1f - p)
		};
		List<EaseFloat> easings = new List<EaseFloat>();
		easings.Add(Curve(p => p));
		foreach (Func<float, float> easeIn in ins)
		{
			Func<float, float> curveIn = easeIn;
			Func<float, float> curveOut = p => 1f - curveIn(1f - p);
			easings.Add(Curve(curveIn));
			easings.Add(Curve(curveOut));
			easings.Add(Curve(p => p < 0.5f ? curveIn(2f * p) / 2f : 1f - curveIn(2f - 2f * p) / 2f));
			easings.Add(Curve(p => p < 0.5f ? curveOut(2f * p) / 2f : 0.5f + curveIn(2f * p - 1f) / 2f));
		}
		return easings.ToArray();
	}

	// A curve over [0, 1] as a function of (time, start, change, duration).
	private static EaseFloat Curve(Func<float, float> curve)
	{
		return (t, b, c, d) => b + c * curve(d > 0f ? t / d : 1f);
	}

	private static float BounceOut(float p)
	{
		if (p < 1f / 2.75f)
			return 7.5625f * p * p;
		if (p < 2f / 2.75f)
		{
			p -= 1.5f / 2.75f;
			return 7.5625f * p * p + 0.75f;
		}
		if (p < 2.5f / 2.75f)
		{
			p -= 2.25f / 2.75f;
			return 7.5625f * p * p + 0.9375f;
		}
		p -= 2.625f / 2.75f;
		return 7.5625f * p * p + 0.984375f;
	}

	/// <summary>
	/// A keyframe Animate plays: Begin when it is reached, then Update each frame until it returns false.
	/// </summary>
	public interface IAnimateKeyFrame
	{
		int Id { get; }
		void Begin();
		bool Update();
	}

	/// <summary>
	/// A command a CommandGroupKeyFrame runs.
	/// </summary>
	public interface ICommand
	{
		void Execute();
	}

	/// <summary>
	/// The id a keyframe keeps (-1 when given none).
	/// </summary>
	public abstract class BaseKeyFrame : IAnimateKeyFrame
	{
		protected int id = -1;

		public int Id { get { return id; } }
		public virtual void Begin() {}
		public abstract bool Update();
	}

	/// <summary>
	/// Plays its keyframes one after another.
	/// </summary>
	public class SequenceKeyFrame : BaseKeyFrame
	{
		private IAnimateKeyFrame[] frames;
		private int current;

		public SequenceKeyFrame(params IAnimateKeyFrame[] frames) : this(-1, frames) {}
		public SequenceKeyFrame(int id, params IAnimateKeyFrame[] frames)
		{
			this.id = id;
			this.frames = frames;
		}

		public override void Begin()
		{
			current = 0;
			if (frames.Length > 0)
				frames[0].Begin();
		}

		public override bool Update()
		{
			while (current < frames.Length)
			{
				if (frames[current].Update())
					return true;
				if (++current < frames.Length)
					frames[current].Begin();
			}
			return false;
		}
	}

	/// <summary>
	/// Plays its keyframes together; it lasts until the last of them ends.
	/// </summary>
	public class SimultaneousKeyFrame : BaseKeyFrame
	{
		private IAnimateKeyFrame[] frames;
		private bool[] running;

		public SimultaneousKeyFrame(params IAnimateKeyFrame[] frames) : this(-1, frames) {}
		public SimultaneousKeyFrame(int id, params IAnimateKeyFrame[] frames)
		{
			this.id = id;
			this.frames = frames;
		}

		public override void Begin()
		{
			running = new bool[frames.Length];
			for (int i = 0; i < frames.Length; i++)
			{
				frames[i].Begin();
				running[i] = true;
			}
		}

		public override bool Update()
		{
			bool any = false;
			for (int i = 0; i < frames.Length; i++)
				if (running[i])
					any |= running[i] = frames[i].Update();
			return any;
		}
	}

	/// <summary>
	/// Waits the given seconds of game time.
	/// </summary>
	public class DelayKeyframe : BaseKeyFrame
	{
		private float delay;
		private float start;

		public DelayKeyframe(float delay) : this(-1, delay) {}
		public DelayKeyframe(int id, float delay)
		{
			this.id = id;
			this.delay = delay;
		}

		public override void Begin() { start = Time.time; }
		public override bool Update() { return Time.time - start < delay; }
	}

	/// <summary>
	/// Takes a value from where it is when reached to its target along its ease over its duration
	/// (game time), ending exactly on the target.
	/// </summary>
	public abstract class TweenKeyFrame : BaseKeyFrame
	{
		private float target;
		private float duration;
		private EaseFloat ease;
		private float from;
		private float start;

		protected TweenKeyFrame(int id, float target, float duration, Ease ease)
		{
			this.id = id;
			this.target = target;
			this.duration = duration;
			this.ease = FloatDelegates[(int)ease];
		}

		protected abstract float Value { get; set; }
		protected virtual float Now { get { return Time.time; } }

		public override void Begin()
		{
			from = Value;
			start = Now;
		}

		public override bool Update()
		{
			float elapsed = Now - start;
			bool running = elapsed < duration;
			Value = running ? ease(elapsed, from, target - from, duration) : target;
			return running;
		}
	}

	public class MoveToLocalX : TweenKeyFrame
	{
		private Transform transform;

		public MoveToLocalX(int id, Transform transform, float x, float duration, Ease ease) : base(id, x, duration, ease) { this.transform = transform; }

		protected override float Value
		{
			get { return transform.localPosition.x; }
			set { Vector3 v = transform.localPosition; v.x = value; transform.localPosition = v; }
		}
	}

	/// <summary>
	/// MoveToLocalX on real time, so it plays while the game is paused (time scale 0).
	/// </summary>
	public class NPMoveToLocalX : MoveToLocalX
	{
		public NPMoveToLocalX(int id, Transform transform, float x, float duration, Ease ease) : base(id, transform, x, duration, ease) {}

		protected override float Now { get { return Time.realtimeSinceStartup; } }
	}

	public class MoveToLocalY : TweenKeyFrame
	{
		private Transform transform;

		public MoveToLocalY(int id, Transform transform, float y, float duration, Ease ease) : base(id, y, duration, ease) { this.transform = transform; }

		protected override float Value
		{
			get { return transform.localPosition.y; }
			set { Vector3 v = transform.localPosition; v.y = value; transform.localPosition = v; }
		}
	}

	public class MoveToLocalZ : TweenKeyFrame
	{
		private Transform transform;

		public MoveToLocalZ(int id, Transform transform, float z, float duration, Ease ease) : base(id, z, duration, ease) { this.transform = transform; }

		protected override float Value
		{
			get { return transform.localPosition.z; }
			set { Vector3 v = transform.localPosition; v.z = value; transform.localPosition = v; }
		}
	}

	public class ScaleToLocalX : TweenKeyFrame
	{
		private Transform transform;

		public ScaleToLocalX(Transform transform, float x, float duration, Ease ease) : this(-1, transform, x, duration, ease) {}
		public ScaleToLocalX(int id, Transform transform, float x, float duration, Ease ease) : base(id, x, duration, ease) { this.transform = transform; }

		protected override float Value
		{
			get { return transform.localScale.x; }
			set { Vector3 v = transform.localScale; v.x = value; transform.localScale = v; }
		}
	}

	public class ScaleToLocalY : TweenKeyFrame
	{
		private Transform transform;

		public ScaleToLocalY(Transform transform, float y, float duration, Ease ease) : this(-1, transform, y, duration, ease) {}
		public ScaleToLocalY(int id, Transform transform, float y, float duration, Ease ease) : base(id, y, duration, ease) { this.transform = transform; }

		protected override float Value
		{
			get { return transform.localScale.y; }
			set { Vector3 v = transform.localScale; v.y = value; transform.localScale = v; }
		}
	}

	/// <summary>
	/// Takes the alpha of a material's tint colour ("_TintColor") to a target.
	/// </summary>
	public class TintKeyFrame : TweenKeyFrame
	{
		private Material material;
		private string property;

		public TintKeyFrame(Material material, float alpha, float duration, Ease ease) : this(-1, material, "_TintColor", alpha, duration, ease) {}
		protected TintKeyFrame(int id, Material material, string property, float alpha, float duration, Ease ease) : base(id, alpha, duration, ease)
		{
			this.material = material;
			this.property = property;
		}

		protected override float Value
		{
			get { return material.GetColor(property).a; }
			set { Color c = material.GetColor(property); c.a = value; material.SetColor(property, c); }
		}
	}

	/// <summary>
	/// Takes the alpha of a material's main colour to a target.
	/// </summary>
	public class FadeInKeyFrame : TintKeyFrame
	{
		public FadeInKeyFrame(int id, Material material, float alpha, float duration, Ease ease) : base(id, material, "_Color", alpha, duration, ease) {}
	}

	/// <summary>
	/// Plays a clip of an Animation and lasts while it plays.
	/// </summary>
	public class PlayAnimation : BaseKeyFrame
	{
		private Animation animation;
		private string clip;
		private bool started;

		public PlayAnimation(Animation animation, string clip) : this(-1, animation, clip) {}
		public PlayAnimation(int id, Animation animation, string clip)
		{
			this.id = id;
			this.animation = animation;
			this.clip = clip;
		}

		public override void Begin() { started = false; }

		public override bool Update()
		{
			if (!started)
			{
				started = true;
				animation.Play(clip);
			}
			return animation.IsPlaying(clip);
		}
	}

	/// <summary>
	/// Calls its handler with its id and parameter when reached.
	/// </summary>
	public class InvokeDelagate : BaseKeyFrame
	{
		private AnimateInvokeHandler handler;
		private object param;

		public InvokeDelagate(AnimateInvokeHandler handler) : this(-1, handler, null) {}
		public InvokeDelagate(AnimateInvokeHandler handler, object param) : this(-1, handler, param) {}
		public InvokeDelagate(int id, AnimateInvokeHandler handler, object param)
		{
			this.id = id;
			this.handler = handler;
			this.param = param;
		}

		public override bool Update()
		{
			handler(id, param);
			return false;
		}
	}

	/// <summary>
	/// Runs its commands when reached.
	/// </summary>
	public class CommandGroupKeyFrame : BaseKeyFrame
	{
		private ICommand[] commands;

		public CommandGroupKeyFrame(params ICommand[] commands) : this(-1, commands) {}
		public CommandGroupKeyFrame(int id, params ICommand[] commands)
		{
			this.id = id;
			this.commands = commands;
		}

		public override bool Update()
		{
			foreach (ICommand command in commands)
				command.Execute();
			return false;
		}
	}

	public class SetLocalPosition : ICommand
	{
		private Transform transform;
		private Vector3 position;

		public SetLocalPosition(Transform transform, Vector3 position)
		{
			this.transform = transform;
			this.position = position;
		}

		public void Execute() { transform.localPosition = position; }
	}

	public class SetLocalScale : ICommand
	{
		private Transform transform;
		private Vector3 scale;

		public SetLocalScale(Transform transform, Vector3 scale)
		{
			this.transform = transform;
			this.scale = scale;
		}

		public void Execute() { transform.localScale = scale; }
	}

	/// <summary>
	/// Activates or deactivates an object with its children.
	/// </summary>
	public class ActivateObject : ICommand
	{
		private GameObject gameObject;
		private bool active;

		public ActivateObject(GameObject gameObject, bool active)
		{
			this.gameObject = gameObject;
			this.active = active;
		}

		public void Execute() { gameObject.SetActiveRecursively(active); }
	}

	public class EnableRendererCommand : ICommand
	{
		private Renderer renderer;
		private bool enabled;

		public EnableRendererCommand(Renderer renderer, bool enabled)
		{
			this.renderer = renderer;
			this.enabled = enabled;
		}

		public void Execute() { renderer.enabled = enabled; }
	}
}
