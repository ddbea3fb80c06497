using UnityEngine;

/// <summary>
/// Holds the cutscene until every NPC of the location that has an idle behaviour has left its
/// idle. Their idle is suspended for the rest of the cutscene.
/// </summary>
public class SceneIdleBlocker : Cutscene
{
	public SceneIdleBlocker() : base(-1, CutsceneFlags.Blocker)
	{
	}

	public override void Start()
	{
		BaseAdventureItem[] items = AdventureManager.Instance.AdventureObjects;
		for (int index = 0; items != null && index < items.Length; index++)
		{
			AdventureNPC npc = items[index] as AdventureNPC;
			if (npc != null && npc.NPCObject != null && npc.HasIdleBehaviour)
			{
				this.Root.AddIdleNPC(npc);
			}
		}
		this.IsPlaying = !this.IsFastForward;
	}

	public override void FastForward()
	{
		this.IsPlaying = false;
	}

	public override bool Update()
	{
		if (this.IsPlaying)
		{
			this.IsPlaying = !this.AllReady();
		}
		return this.IsPlaying;
	}

	private bool AllReady()
	{
		BaseAdventureItem[] items = AdventureManager.Instance.AdventureObjects;
		for (int index = 0; items != null && index < items.Length; index++)
		{
			AdventureNPC npc = items[index] as AdventureNPC;
			if (npc != null && npc.NPCObject != null && npc.HasIdleBehaviour && npc.IdleBehaviourScript.Status != IdleStatus.Ready)
			{
				return false;
			}
		}
		return true;
	}
}
