using UnityEngine;

/// <summary>
/// Xavier's photo in the vault's safe (the item's own class is not here; written from the vault's
/// cutscenes). It is there once the puzzle opens the safe (Verb_SejfOpen); Kretes takes it
/// (zdjecie_take fires Verb_ZdjecieXavieraTake: it leaves the scene for the bar). The magnifier
/// takes it off the bar when the photo is done.
/// </summary>
[AdventureItem(AdventureItemType.ZdjecieSklepienie)]
public class ZdjecieSklepienie : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public ZdjecieSklepienie()
		: base(Location.Sklepienie, AdventureItemType.ZdjecieSklepienie, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public ZdjecieSklepienie(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_SejfOpen, AdventureState.ItemSpawned)]
	public void Odsloniete(StateEventArgs args)
	{
		if (ManagerScript != null && ManagerScript.CurrentLocation == ItemLocation)
			Init();
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_ZdjecieXavieraTake, AdventureState.ItemTaken)]
	public void Wziete(StateEventArgs args)
	{
		DetachObject();
		ManagerScript.CurrentScene.SceneObjects[SklepienieConsts.Objects.zdjecieObject].SetActiveRecursively(false);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(SklepienieConsts.Cutscenes.zdjecie_take);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.ItemSpawned)]
	public void DontUseWith(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
	}

	/// <summary>
	/// The photo object shows while it lies in the open safe; a taken photo leaves the safe empty.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ManagerScript.CurrentScene.SceneObjects[SklepienieConsts.Objects.zdjecieObject].SetActiveRecursively(CurrentState == AdventureState.ItemSpawned);
		if (CurrentState == AdventureState.ItemSpawned)
			Init();
		else if (CurrentState != AdventureState.ItemNotSpawnedYet)
			ManagerScript.CurrentScene.Colliders[SklepienieConsts.Colliders.zdjecie].gameObject.SetActiveRecursively(false);
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}

	void Init()
	{
		ManagerScript.CurrentScene.SceneObjects[SklepienieConsts.Objects.zdjecieObject].SetActiveRecursively(true);
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[SklepienieConsts.Colliders.zdjecie]);
		AttachObject();
	}
}
