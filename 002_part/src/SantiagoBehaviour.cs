using UnityEngine;

/// <summary>
/// Santiago's dozing at the farm, added to his character's object on each entry. He sleeps for
/// SleepTime, wakes up (budzi_sie), stays awake for AwakeTime, falls asleep (zasypia), and again;
/// Kretes can only sneak past while he sleeps. LockState holds him in the state he is in (during
/// cutscenes). While he sleeps his snoring plays from his object's AudioSource unless Mute is set.
/// </summary>
public class SantiagoBehaviour : MonoBehaviour
{
	public float SleepTime = 10f;
	public float AwakeTime = 5f;

	public bool LockState;

	private SantiagoState state = SantiagoState.Unknown;
	private bool running;
	private bool mute;
	private float stateTime;
	private Animation anim;

	public SantiagoState CurrentState
	{
		get { return state; }
	}

	public bool Mute
	{
		get { return mute; }
		set
		{
			mute = value;
			UpdateSnoring();
		}
	}

	/// <summary>
	/// Starts the cycle asleep.
	/// </summary>
	public void StartSantiagoBeh(bool muted)
	{
		Transform model = transform.GetChildCount() > 0 ? transform.GetChild(0) : transform;
		anim = model.GetComponent(typeof(Animation)) as Animation;
		mute = muted;
		running = true;
		SetState(SantiagoState.Sleeps);
	}

	public void StopSantiagoBeh()
	{
		running = false;
		state = SantiagoState.Unknown;
		UpdateSnoring();
	}

	private void Update()
	{
		if (!running || LockState)
			return;
		stateTime -= Time.deltaTime;
		if (stateTime > 0f)
			return;
		switch (state)
		{
			case SantiagoState.Sleeps: SetState(SantiagoState.Waking); break;
			case SantiagoState.Waking: SetState(SantiagoState.Awake); break;
			case SantiagoState.Awake: SetState(SantiagoState.FallingAsleep); break;
			case SantiagoState.FallingAsleep: SetState(SantiagoState.Sleeps); break;
		}
	}

	/// <summary>
	/// Waking and falling asleep last as long as their clips; sleeping and being awake loop their
	/// clip for the set time.
	/// </summary>
	private void SetState(SantiagoState newState)
	{
		state = newState;
		switch (state)
		{
			case SantiagoState.Sleeps: stateTime = SleepTime; Play(SantiagoAnimations.spi); break;
			case SantiagoState.Waking: stateTime = Play(SantiagoAnimations.budzi_sie); break;
			case SantiagoState.Awake: stateTime = AwakeTime; Play(SantiagoAnimations.idle); break;
			case SantiagoState.FallingAsleep: stateTime = Play(SantiagoAnimations.zasypia); break;
		}
		UpdateSnoring();
	}

	private float Play(string clip)
	{
		if (anim == null)
			return 1f;
		anim.CrossFade(clip);
		return anim[clip].length;
	}

	private void UpdateSnoring()
	{
		AudioSource snore = GetComponent(typeof(AudioSource)) as AudioSource;
		if (snore == null || snore.clip == null)
			return;
		bool play = running && !mute && state == SantiagoState.Sleeps;
		if (play && !snore.isPlaying)
			snore.Play();
		else if (!play && snore.isPlaying)
			snore.Stop();
	}
}
