using UnityEngine;

/// <summary>
/// The puffball of the village and its heart, which the princess's spy test asks for (the item's own
/// class is not here; written from the village's cutscenes). Once the test is set (Verb_SzpiegTask)
/// Reksio searches it (purchawa_use: its hearts flash by the coconuts put against it); each coconut
/// used on it is put there (kokos1_use, kokos2_use): with one it is Mixed, with both Ready, and then
/// Reksio pulls its heart out (purchawa_take fires Verb_PurchawaWioskaTake: it goes on the bar). The
/// heart given to the princess (purchawa_give fires Verb_PurchawaWioskaGive) finishes it.
/// </summary>
[AdventureItem(AdventureItemType.PurchawaWioska)]
public class PurchawaWioska : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public PurchawaWioska()
		: base(Location.Wioska, AdventureItemType.PurchawaWioska, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public PurchawaWioska(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_SzpiegTask, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Kokos1WioskaUse, AdventureState.ItemMixed)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Kokos2WioskaUse, AdventureState.ItemMixed)]
	[Trigger(AdventureState.ItemMixed, AdventureTrigger.Verb_Kokos1WioskaUse, AdventureState.ItemReady)]
	[Trigger(AdventureState.ItemMixed, AdventureTrigger.Verb_Kokos2WioskaUse, AdventureState.ItemReady)]
	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_PurchawaWioskaGive, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemReady, AdventureTrigger.Verb_PurchawaWioskaTake, AdventureState.ItemTaken)]
	public void Wyciagniete(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Szukaj(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WioskaConsts.Cutscenes.purchawa_use);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemReady)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WioskaConsts.Cutscenes.purchawa_take);
	}

	/// <summary>
	/// A carried coconut is put against it while the test goes on; anything else not.
	/// </summary>
	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void Przyloz(VerbEventArgs args)
	{
		AdventureItemType with = args.UseWith != null ? args.UseWith.Item : AdventureItemType.None;
		bool open = CurrentState == AdventureState.ItemSpawned || CurrentState == AdventureState.ItemMixed;
		if (open && with == AdventureItemType.Kokos1Wioska)
			CutsceneScript.PlayCutsceneOnce(WioskaConsts.Cutscenes.kokos1_use);
		else if (open && with == AdventureItemType.Kokos2Wioska)
			CutsceneScript.PlayCutsceneOnce(WioskaConsts.Cutscenes.kokos2_use);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
	}

	/// <summary>
	/// The hearts show only while it is searched; its heart pulled out, it is not there on entry or
	/// after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		BaseAdventureScene scene = ManagerScript.CurrentScene;
		scene.SceneObjects[WioskaConsts.Objects.sercePurchawy1].SetActiveRecursively(false);
		scene.SceneObjects[WioskaConsts.Objects.sercePurchawy2].SetActiveRecursively(false);
		ObserverCollider purchawa = scene.Colliders[WioskaConsts.Colliders.purchawa];
		if (CurrentState == AdventureState.ItemTaken || CurrentState == AdventureState.ItemFinished)
		{
			purchawa.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(purchawa);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
