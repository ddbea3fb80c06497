using UnityEngine;

/// <summary>
/// Ramon at his stall at the market (the character's own class is not here; written from the
/// scene's cutscenes). His first talk fires Verb_RynekRamonTalk1, later ones are his second talk;
/// the onion and any other item get their own answers.
/// </summary>
[AdventureItem(AdventureItemType.RamonRynek)]
public class RamonRynek : AdventureNPC
{
	public RamonRynek()
		: base(Location.Rynek, AdventureItemType.RamonRynek, ObjectType.NPC, NPCFlags.HasAnimations | NPCFlags.Clickable)
	{
	}

	public RamonRynek(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_RynekRamonTalk1, AdventureState.Rynek_RamonAfterTalk1)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Talk1(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_ramon_talk_1);
	}

	[Verb(AdventureVerb.Use, AdventureState.Rynek_RamonAfterTalk1)]
	public void Talk2(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_ramon_talk_2);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void Daj(VerbEventArgs args)
	{
		if (args.UseWith != null && args.UseWith.Item == AdventureItemType.Cebula)
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_ramon_useCebula_1);
		else
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_ramon_useItem_1);
	}

	/// <summary>
	/// The stall keeper stands at the stall: the scene's object when it has one, otherwise a new one
	/// at the start point.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		GameObject go = ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.RamonObject];
		if (go == null)
		{
			go = ManagerScript.InstantiateNPC(Item, RynekConsts.Objects.ramonStart);
			ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.RamonObject] = go;
		}
		InitComponents(go);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
