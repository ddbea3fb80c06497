using System;
using UnityEngine;

/// <summary>
/// An NPC idle played as cutscenes: while idle, every few seconds one of the slots' cutscenes,
/// picked at random, is started as a sub cutscene. Going ready stops the one playing. The NPC's
/// script gives the slots their ids, registering the cutscenes under them.
/// </summary>
public class CutsceneIdleBehaviour : BaseIdleBehaviour
{
	/// <summary>
	/// One idle slot: the id of the cutscene it plays.
	/// </summary>
	[Serializable]
	public class IdleCutscene
	{
		public int CutsceneId;
	}

	/// <summary>
	/// Seconds between the end of one idle cutscene and the start of the next.
	/// </summary>
	public const float IdlePause = 2.5f;

	public IdleCutscene[] Cutscenes = new IdleCutscene[0];

	/// <summary>
	/// False keeps new idle cutscenes from starting.
	/// </summary>
	public bool Enabled = true;

	protected int playingId = -1;
	protected float waited;

	void Start()
	{
		this.Status = IdleStatus.GoingIdle;
	}

	public override void SetIdleStatus(IdleStatus newStatus)
	{
		if (newStatus == IdleStatus.GoingIdle && this.status != IdleStatus.PlayingIdle)
		{
			this.status = IdleStatus.PlayingIdle;
			this.waited = 0f;
		}
		else if (newStatus == IdleStatus.GoingReady && this.status != IdleStatus.Ready)
		{
			this.StopIdleCutscene();
			this.status = IdleStatus.Ready;
		}
	}

	void Update()
	{
		if (this.status != IdleStatus.PlayingIdle || CutsceneManager.Instance == null)
		{
			return;
		}
		if (this.playingId >= 0 && CutsceneManager.Instance.IsPlayingSubCutscene(this.playingId) >= 0)
		{
			return;
		}
		this.playingId = -1;
		if (!this.Enabled || this.Cutscenes == null || this.Cutscenes.Length == 0)
		{
			return;
		}

		this.waited += Time.deltaTime;
		if (this.waited >= IdlePause)
		{
			this.waited = 0f;
			IdleCutscene slot = this.Cutscenes[UnityEngine.Random.Range(0, this.Cutscenes.Length)];
			if (slot != null && CutsceneManager.Instance.StartSubCutscene(slot.CutsceneId) != null)
			{
				this.playingId = slot.CutsceneId;
			}
		}
	}

	private void StopIdleCutscene()
	{
		if (this.playingId >= 0 && CutsceneManager.Instance != null)
		{
			CutsceneManager.Instance.StopSubCutscene(this.playingId);
		}
		this.playingId = -1;
	}
}
