using UnityEngine;

/// <summary>
/// The screw in the prison wall (the item's own class is not here; written from the scene's
/// cutscenes). By hand Kretes cannot get it out (SrubkaUse); with the screwdriver he unscrews it
/// (SrubkaOdkrecam gives the screws, Srubki, and fires Verb_WiezienieSrubkaTake), and it leaves
/// the wall.
/// </summary>
[AdventureItem(AdventureItemType.WiezienieSrubki)]
public class WiezienieSrubki : AdventureItem
{
	public WiezienieSrubki()
		: base(Location.Wiezienie, AdventureItemType.WiezienieSrubki, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public WiezienieSrubki(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode2, AdventureState.ItemSpawned)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_WiezienieSrubkaTake, AdventureState.ItemFinished)]
	public void Odkrecona(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Ogladaj(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.SrubkaUse);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.ItemSpawned)]
	public void Odkrec(VerbEventArgs args)
	{
		if (args.UseWith != null && args.UseWith.Item == AdventureItemType.Srubokret)
			CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.SrubkaOdkrecam);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider srubka = ManagerScript.CurrentScene.Colliders[WiezienieConsts.Colliders.Srubka];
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
