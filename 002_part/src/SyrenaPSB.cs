using UnityEngine;

/// <summary>
/// The siren in front of the mayor's seat (the item's own class is not here; written from the
/// scene's cutscenes). In episode 2 the digger keeps Kretes off it, with or without the
/// screwdriver; in episode 3 the screwdriver takes it off (epizod3_syrena_useSrubokret_1 fires
/// Verb_SyrenaPSB_Take and puts it on the bar), and it is put up in the prison
/// (Verb_WiezienieSyrenaPut).
/// </summary>
[AdventureItem(AdventureItemType.SyrenaPSB)]
public class SyrenaPSB : AdventureItem
{
	public SyrenaPSB()
		: base(Location.PrzedSiedzibaBurmistrza, AdventureItemType.SyrenaPSB, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public SyrenaPSB(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode2, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode3, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_WiezienieSyrenaPut, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_SyrenaPSB_Take, AdventureState.ItemTaken)]
	public void Wzieta(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Ogladaj(VerbEventArgs args)
	{
		if (ManagerScript.CurrentEpisode == Episode.Episode3)
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod3_syrena_talk_1);
		else
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_syrena_talk_1);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.ItemSpawned)]
	public void Odkrec(VerbEventArgs args)
	{
		if (args.UseWith == null || args.UseWith.Item != AdventureItemType.Srubokret)
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
		else if (ManagerScript.CurrentEpisode == Episode.Episode3)
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod3_syrena_useSrubokret_1);
		else
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_syrena_useSrubokret_1);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider syrena = ManagerScript.CurrentScene.Colliders[PSBConsts.Colliders.Syrena];
		if (CurrentState != AdventureState.ItemSpawned)
		{
			syrena.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(syrena);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
