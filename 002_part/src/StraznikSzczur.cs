using System;
using UnityEngine;

/// <summary>
/// The rat guard patrolling the rats' nest. His patrol is a queue of cutscenes on the scene's
/// SzczurCutsceneManager; this object keeps where the patrol stood (the cutscene playing, his walk
/// surface and how many nodes of the walk he had passed) so the scene can rebuild the queue after a
/// load or a pause (GniazdoSzczurow.szczurLoad). Pause takes that snapshot and stops him.
/// </summary>
[AdventureItem(AdventureItemType.StraznikSzczur, AdventureState.NPCSpawned)]
public class StraznikSzczur : AdventureNPC
{
	/// <summary>
	/// Patrol cutscene id; 1 is the opening teleport onto path L2_P.
	/// </summary>
	public int cutsceneIndex = 1;
	/// <summary>
	/// Index of his walk surface in the scene's Walkers (the nest's path ids).
	/// </summary>
	public int walkerIdx = GniazdoSzczurowConsts.Paths.L2_P;
	/// <summary>
	/// Nodes of the current walk already behind him.
	/// </summary>
	public int pktIndex;
	/// <summary>
	/// Set by Pause while the patrol stands; cleared when the scene rebuilds it.
	/// </summary>
	public bool pause;

	public StraznikSzczur()
		: base(Location.GniazdoSzczurow, AdventureItemType.StraznikSzczur, ObjectType.NPC, NPCFlags.HasAnimations)
	{
	}

	public StraznikSzczur(GameBinaryReader reader)
		: base(reader)
	{
		cutsceneIndex = reader.ReadInt32();
		walkerIdx = reader.ReadInt32();
		pktIndex = reader.ReadInt32();
	}

	/// <summary>
	/// A running patrol is saved as it stands now; a paused one as it stood when paused.
	/// </summary>
	public override void Write(GameBinaryWriter writer)
	{
		if (!pause)
			TakeSnapshot();
		base.Write(writer);
		writer.Write(cutsceneIndex);
		writer.Write(walkerIdx);
		writer.Write(pktIndex);
	}

	/// <summary>
	/// Stops the patrol where it is (scene lock, developer key S); SzczurResume goes on from there.
	/// </summary>
	public void Pause()
	{
		if (pause)
			return;
		TakeSnapshot();
		SzczurCutsceneManager szczurCutscenes = SzczurCutsceneManager.Instance;
		if (szczurCutscenes != null)
		{
			szczurCutscenes.CancelQueue();
			szczurCutscenes.StopCutscene();
		}
		if (Searcher != null)
			Stop();
		pause = true;
	}

	/// <summary>
	/// Reads the patrol's cutscene, walk surface and the nearest node of the walk in its walking
	/// order (the scene's nodeTab holds the nodes of each surface, walks ending in 0 go left).
	/// </summary>
	private void TakeSnapshot()
	{
		if (NPCObject == null || ManagerScript == null || ManagerScript.CurrentScene == null)
			return;
		SzczurCutsceneManager szczurCutscenes = SzczurCutsceneManager.Instance;
		if (szczurCutscenes != null && szczurCutscenes.PlayingCutscene != null)
			cutsceneIndex = szczurCutscenes.PlayingCutscene.CutsceneId;
		int walker = Array.IndexOf(ManagerScript.CurrentScene.Walkers, CurrentWalker);
		if (walker >= 0)
			walkerIdx = walker;

		pktIndex = 0;
		GniazdoSzczurow scene = ManagerScript.CurrentScene as GniazdoSzczurow;
		Node[] nodes;
		if (scene == null || !scene.nodeTab.TryGetValue(walkerIdx, out nodes) || nodes == null || nodes.Length == 0)
			return;
		int walkId = cutsceneIndex > 2000 ? cutsceneIndex / 100 : cutsceneIndex;
		bool leftWalk = walkId % 10 == 0;
		Vector3 pos = NPCObject.transform.position;
		float best = float.PositiveInfinity;
		for (int i = 0; i < nodes.Length; i++)
		{
			float d = Vector3.Distance(nodes[i].transform.position, pos);
			if (d < best)
			{
				best = d;
				pktIndex = leftWalk ? i : nodes.Length - 1 - i;
			}
		}
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location == ItemLocation)
			InitNPC();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		pause = false;
		DetachObject();
		CleanObject();
	}

	/// <summary>
	/// The scene keeps the rat in slot SzczurObject; he is made at szczurStart only the first time.
	/// Talk plays over the other clips (layer 2), the weapon pose loops.
	/// </summary>
	private void InitNPC()
	{
		GameObject go = ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.SzczurObject];
		if (go == null)
		{
			go = ManagerScript.InstantiateNPC(Item, GniazdoSzczurowConsts.Objects.szczurStart);
			ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.SzczurObject] = go;
		}
		InitComponents(go);
		if (HasAnimations && NPCAnimation[SzczurAnimations.Talk] != null)
		{
			NPCAnimation[SzczurAnimations.Talk].wrapMode = WrapMode.Loop;
			NPCAnimation[SzczurAnimations.Talk].layer = 2;
		}
		AttachObject();
	}
}
