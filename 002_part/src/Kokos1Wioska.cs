using UnityEngine;

/// <summary>
/// The first coconut of the village (the item's own class is not here; written from the village's
/// cutscenes). It lies there until Reksio takes it (kokos1_take fires Verb_Kokos1WioskaTake: it
/// leaves the scene for the inventory bar); used on the puffball it is put against it (the puffball
/// picks kokos1_use, which fires Verb_Kokos1WioskaUse and takes it off the bar), and from then on it
/// shows there (kokosPurchawa1). Anything else Reksio cannot do with it.
/// </summary>
[AdventureItem(AdventureItemType.Kokos1Wioska, AdventureState.ItemSpawned)]
public class Kokos1Wioska : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public Kokos1Wioska()
		: base(Location.Wioska, AdventureItemType.Kokos1Wioska, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public Kokos1Wioska(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_Kokos1WioskaUse, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Kokos1WioskaTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WioskaConsts.Cutscenes.kokos1_take);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void DontUseWith(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
	}

	/// <summary>
	/// Lying in the village until taken; once put against the puffball it shows there, on entry and
	/// after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		BaseAdventureScene scene = ManagerScript.CurrentScene;
		scene.SceneObjects[WioskaConsts.Objects.kokosPurchawa1].SetActiveRecursively(CurrentState == AdventureState.ItemFinished);
		ObserverCollider kokos = scene.Colliders[WioskaConsts.Colliders.kokos1];
		if (CurrentState != AdventureState.ItemSpawned)
		{
			kokos.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(kokos);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
