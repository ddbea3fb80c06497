using System.Collections.Generic;
using UnityEngine;
using System.Text;

/// <summary>
/// Class acts as idle blocker until actors is idle.
/// </summary>
public class IdleBlocker : Cutscene
{
	/// <summary>
	/// Contains list of npcs.
	/// </summary>
	protected AdventureNPC[] npcs;

	/// <summary>
	/// Contains items id.
	/// </summary>
	protected AdventureItemType[] npcids;

	/// <summary>
	/// Contains pointer to cutscene manager.
	/// </summary>
	protected CutsceneManager cutsceneScript;

	/// <summary>
	/// Constructor.
	/// </summary>
	public IdleBlocker(int id, params AdventureItemType[] npc_ids) : base(id, CutsceneFlags.Blocker)
	{
		this.npcids = npc_ids;
		this.cutsceneScript = CutsceneManager.Instance;
	}

	/// <summary>
	/// NPCs are resolved only on the first Start; later starts reuse the same list and only
	/// re-register them as idle.
	/// </summary>
	public override void Start()
	{
		// first initializetion pass to find adventure npcs
		if (this.npcs == null)
		{
			var npcList = new List<AdventureNPC>();
			for (int index = 0; index < this.npcids.Length; index++)
			{
				var npc = AdventureManager.Instance.FindItem(this.npcids[index]) as AdventureNPC;
				// NPCs that are missing, have no object or have no idle behaviour are skipped and
				// never waited for.
				if (npc != null && npc.NPCObject != null && npc.HasIdleBehaviour)
				{
					if (Debugger.CutsceneDebugger)
					{
						Debug.Log("Add idle " + npc.Item);
					}
					npcList.Add(npc);
					this.Root.AddIdleNPC(npc);
				}
			}
			npcs = npcList.ToArray();
		}
		else
		{
			// second time continue idle
			for (int index = 0; index < this.npcs.Length; index++)
			{
				this.Root.AddIdleNPC(this.npcs[index]);
			}
		}
		this.IsPlaying = true;
	}

	public override void Stop()
	{
		this.IsPlaying = false;
	}

	public override void FastForward()
	{
        this.IsPlaying = false;
    }

	/// <summary>
	/// Returns if should block due to idle state.
	/// </summary>
	private bool CheckIdleStates()
	{
		for (int index = 0; index < this.npcs.Length; index++)
		{
			// Waits on the first NPC that is not Ready and disables its idle so it can settle.
			if (this.npcs[index].IdleBehaviourScript.Status != IdleStatus.Ready)
			{
				this.npcs[index].EnableIdle = false;
				return true;
			}
		}

		// sometimes we skipt ambient
		if (SubtitlesManager.Instance.AmbientView.IsVisible)
		{
			// Once all NPCs are ready, a still visible ambient subtitle is hidden.
			SubtitlesManager.Instance.ForceHideSubtitles();
		}

		return false;
	}

	/// <summary>
	/// Updates cutscene.
	/// </summary>
	public override bool Update()
	{
		if (this.IsPlaying)
		{
			this.IsPlaying = this.CheckIdleStates();
		}
		return this.IsPlaying;
	}

	/// <summary>
	/// Converts this to string.
	/// </summary>
	public override string ToString()
	{
		var builder = new StringBuilder();
		builder.AppendLine(base.ToString());

		// Throws if called before the first Start, since npcs is still null.
		for (int index = 0; index < this.npcs.Length; index++)
		{
			builder.Append(this.npcs[index].Item);
			builder.Append(' ');
			builder.Append(this.npcs[index].IdleBehaviourScript.Status);
			builder.Append(' ');
			builder.Append(SubtitlesManager.Instance.AmbientView.IsVisible);
			builder.Append("\n");
		}

		return builder.ToString();
	}

}
