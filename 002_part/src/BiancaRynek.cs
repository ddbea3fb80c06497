using UnityEngine;

/// <summary>
/// Bianca at her stall at the market (the character's own class is not here; written from the
/// scene's cutscenes). She chats until Lucinda has asked Kretes for a beet (Verb_RynekLucindaTalk1),
/// then talks about her beets; for the onion she gives him one (Verb_RynekDostalemBuraka). Any
/// other item gets her one answer.
/// </summary>
[AdventureItem(AdventureItemType.BiancaRynek)]
public class BiancaRynek : AdventureNPC
{
	public BiancaRynek()
		: base(Location.Rynek, AdventureItemType.BiancaRynek, ObjectType.NPC, NPCFlags.HasAnimations | NPCFlags.Clickable)
	{
	}

	public BiancaRynek(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_RynekLucindaTalk1, AdventureState.Rynek_BiancaAfterTalk0)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_RynekDostalemBuraka, AdventureState.Rynek_BiancaAfterCebula)]
	[Trigger(AdventureState.Rynek_BiancaAfterTalk0, AdventureTrigger.Verb_RynekDostalemBuraka, AdventureState.Rynek_BiancaAfterCebula)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Talk1(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_bianca_talk_1);
	}

	[Verb(AdventureVerb.Use, AdventureState.Rynek_BiancaAfterTalk0)]
	public void Talk2(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_bianca_talk_2);
	}

	[Verb(AdventureVerb.Use, AdventureState.Rynek_BiancaAfterCebula)]
	public void Talk3(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_bianca_talk_3);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void Daj(VerbEventArgs args)
	{
		if (args.UseWith != null && args.UseWith.Item == AdventureItemType.Cebula && CurrentState != AdventureState.Rynek_BiancaAfterCebula)
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_bianca_useCebula_1);
		else
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_bianca_useItem_1);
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
		GameObject go = ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.BiancaObject];
		if (go == null)
		{
			go = ManagerScript.InstantiateNPC(Item, RynekConsts.Objects.biancaStart);
			ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.BiancaObject] = go;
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
