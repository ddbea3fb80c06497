using UnityEngine;

/// <summary>
/// The screw in front of the mayor's seat (the item's own class is not here; written from the
/// scene's cutscenes). By hand Kretes only looks at it (epizod2_srubka_use); with the screwdriver
/// he takes it (epizod2_srubka_take gives the screws, Srubki, and fires Verb_SrubkaPSB_Take), and
/// it leaves the scene.
/// </summary>
[AdventureItem(AdventureItemType.SrubkaPSB)]
public class SrubkaPSB : AdventureItem
{
	public SrubkaPSB()
		: base(Location.PrzedSiedzibaBurmistrza, AdventureItemType.SrubkaPSB, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public SrubkaPSB(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode2, AdventureState.ItemSpawned)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_SrubkaPSB_Take, AdventureState.ItemFinished)]
	public void Wzieta(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Ogladaj(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_srubka_use);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.ItemSpawned)]
	public void Odkrec(VerbEventArgs args)
	{
		if (args.UseWith != null && args.UseWith.Item == AdventureItemType.Srubokret)
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_srubka_take);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider srubka = ManagerScript.CurrentScene.Colliders[PSBConsts.Colliders.Srubka];
		if (CurrentState != AdventureState.ItemSpawned)
		{
			srubka.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(srubka);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
