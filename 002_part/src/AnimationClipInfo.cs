using UnityEngine;

/// <summary>
/// One clip of an actor: plays the named clip on the actor's model, from StartTime, for Length
/// seconds (0: the clip's own length), and tells when it has finished. ActorAnimation plays
/// clips one after another; in a CutsceneCommandGroup the clip is only started.
/// </summary>
public class AnimationClipInfo : CutsceneCommand
{
	public AdventureItemType ActorType;
	public string ClipName;
	public float StartTime;
	public float Length;
	// WrapMode.Default keeps the clip's own wrap mode.
	public WrapMode Wrap = WrapMode.Default;
	// Cross-fades from the pose the actor is in; false cuts to the clip.
	public bool Blend = true;

	protected Animation animation;
	protected float startedAt;
	protected WrapMode savedWrap;

	public AnimationClipInfo(AdventureItemType actor, string clipName) : base(CutsceneCommandType.PlayAnimation, actor, clipName)
	{
		ActorType = actor;
		ClipName = clipName;
	}

	public AnimationClipInfo(AdventureItemType actor, string clipName, bool blend) : this(actor, clipName)
	{
		Blend = blend;
	}

	public AnimationClipInfo(AdventureItemType actor, string clipName, float length) : this(actor, clipName)
	{
		Length = length;
	}

	public AnimationClipInfo(AdventureItemType actor, string clipName, float length, WrapMode wrap) : this(actor, clipName, length)
	{
		Wrap = wrap;
	}

	public AnimationClipInfo(AdventureItemType actor, string clipName, float startTime, float length) : this(actor, clipName, length)
	{
		StartTime = startTime;
	}

	public AnimationClipInfo(AdventureItemType actor, string clipName, float startTime, float length, WrapMode wrap) : this(actor, clipName, startTime, length)
	{
		Wrap = wrap;
	}

	/// <summary>
	/// The actor's NPC in the current scene, or null when it is not there.
	/// </summary>
	public AdventureNPC Actor
	{
		get { return AdventureManager.Instance.GetAdventureNPC(ActorType); }
	}

	/// <summary>
	/// Starts the clip; an actor without a model has nothing to play and finishes at once.
	/// </summary>
	public void Initialize()
	{
		AdventureNPC npc = Actor;
		animation = npc != null ? npc.NPCAnimation : null;
		startedAt = Time.time;
		if (animation == null)
			return;

		AnimationState state = animation[ClipName];
		savedWrap = state.wrapMode;
		if (Wrap != WrapMode.Default)
			state.wrapMode = Wrap;
		state.speed = 1f;
		if (Blend)
			animation.CrossFade(ClipName);
		else
			animation.Play(ClipName);
		state.time = StartTime;
	}

	public override void Execute()
	{
		Initialize();
	}

	public bool HasFinished()
	{
		if (animation == null)
			return true;
		if (Length > 0f)
			return Time.time - startedAt >= Length;
		// Played in full once: a clip set to loop meanwhile runs past its length and still ends.
		AnimationState state = animation[ClipName];
		return !animation.IsPlaying(ClipName) || state.time >= state.length;
	}

	public void Stop()
	{
		Stop(true);
	}

	/// <summary>
	/// Ends the clip, fading it out when blendOut, and gives it back its own wrap mode.
	/// </summary>
	public void Stop(bool blendOut)
	{
		if (animation == null)
			return;
		if (blendOut)
			animation.Blend(ClipName, 0f);
		else
			animation.Stop(ClipName);
		animation[ClipName].wrapMode = savedWrap;
		animation = null;
	}
}
