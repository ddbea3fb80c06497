using UnityEngine;

/// <summary>
/// The tile puzzle on the vault's safe (the item's own class is not here; written from the vault's
/// cutscenes and UkladankaScript). Clicking the safe walks Kretes to it (ukladanka_walk) and opens
/// the puzzle; solved, ukladanka_end fires Verb_SejfOpen: the puzzle gives way to the assembled
/// picture and the open safe, whose photo (ZdjecieSklepienie) then takes the safe's collider.
/// </summary>
[AdventureItem(AdventureItemType.ElementySklepienie, AdventureState.ItemSpawned)]
public class ElementySklepienie : AdventureItem
{
	public ElementySklepienie()
		: base(Location.Sklepienie, AdventureItemType.ElementySklepienie, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public ElementySklepienie(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_SejfOpen, AdventureState.ItemFinished)]
	public void Zlozone(StateEventArgs args)
	{
		DetachObject();
		GraphicsObjects = null;
		if (ManagerScript != null && ManagerScript.CurrentLocation == ItemLocation)
			Pokaz(true);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Ukladaj(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(SklepienieConsts.Cutscenes.ukladanka_walk);
		ManagerScript.CurrentScene.SceneObjects[SklepienieConsts.Objects.ukladanka].SetActiveRecursively(true);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.ItemSpawned)]
	public void DontUseWith(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ManagerScript.CurrentScene.SceneObjects[SklepienieConsts.Objects.ukladanka].SetActiveRecursively(false);
		Pokaz(CurrentState == AdventureState.ItemFinished);
		if (CurrentState != AdventureState.ItemSpawned)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[SklepienieConsts.Colliders.zdjecie]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}


	// The assembled picture and the open safe, shown once the puzzle is solved; the puzzle closes.
	void Pokaz(bool zlozone)
	{
		BaseAdventureScene scene = ManagerScript.CurrentScene;
		if (zlozone)
			scene.SceneObjects[SklepienieConsts.Objects.ukladanka].SetActiveRecursively(false);
		scene.SceneObjects[SklepienieConsts.Objects.ukladankaZlozona].SetActiveRecursively(zlozone);
		scene.SceneObjects[SklepienieConsts.Objects.sejfObject].SetActiveRecursively(zlozone);
	}
}
