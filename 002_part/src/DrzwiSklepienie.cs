using UnityEngine;

/// <summary>
/// The vault's bricked door (the item's own class is not here; written from the vault's cutscenes).
/// Closed, Kretes only tries it (drzwi_closed); the key from Xavier opens it (drzwi_open fires
/// Verb_KluczSklepienieUse: the wall falls, the door with it): State1, which the next entry's
/// wstep1 turns Ready (Verb_SklepienieFirstEnter). An open door is not there to click.
/// </summary>
[AdventureItem(AdventureItemType.DrzwiSklepienie, AdventureState.ItemSpawned)]
public class DrzwiSklepienie : AdventureItem
{
	public DrzwiSklepienie()
		: base(Location.Sklepienie, AdventureItemType.DrzwiSklepienie, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public DrzwiSklepienie(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemState1, AdventureTrigger.Verb_SklepienieFirstEnter, AdventureState.ItemReady)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_KluczSklepienieUse, AdventureState.ItemState1)]
	public void Otwarte(StateEventArgs args)
	{
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Sprobuj(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(SklepienieConsts.Cutscenes.drzwi_closed);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.ItemSpawned)]
	public void Otworz(VerbEventArgs args)
	{
		if (args.UseWith != null && args.UseWith.Item == AdventureItemType.KluczSklepienie)
			CutsceneScript.PlayCutsceneOnce(SklepienieConsts.Cutscenes.drzwi_open);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
	}

	/// <summary>
	/// An opened door is entered as drzwi_open left it: rubble instead of the wall and the door.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		BaseAdventureScene scene = ManagerScript.CurrentScene;
		bool open = CurrentState != AdventureState.ItemSpawned;
		scene.SceneObjects[SklepienieConsts.Objects.drzwiBlocker].SetActiveRecursively(!open);
		scene.SceneObjects[SklepienieConsts.Objects.scianaSklepienie].SetActiveRecursively(!open);
		scene.SceneObjects[SklepienieConsts.Objects.gruzSklepienie].SetActiveRecursively(open);
		scene.SceneObjects[SklepienieConsts.Objects.wybuch].SetActiveRecursively(false);
		if (open)
		{
			scene.Colliders[SklepienieConsts.Colliders.drzwi].gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(scene.Colliders[SklepienieConsts.Colliders.drzwi]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
