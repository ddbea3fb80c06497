using UnityEngine;

/// <summary>
/// The village's gate to the snake's cave (the item's own class is not here; written from the
/// village's cutscenes). It is shut while the princess's spy test goes on: Reksio walks up and she
/// tells him so (wyjscie_grota_close). The test passed (purchawa_give fires Verb_SzpiegTaskDone and
/// the gate is heard opening), Reksio walks out through its two nodes to the cave
/// (wyjscie_do_groty_weza). It takes nothing.
/// </summary>
[AdventureItem(AdventureItemType.GrotaWioska)]
public class GrotaWioska : AdventureItem
{
	public GrotaWioska()
		: base(Location.Wioska, AdventureItemType.GrotaWioska, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
		HintGizmo = AdventureManager.HintDoors;
	}

	public GrotaWioska(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_SzpiegTaskDone, AdventureState.DoorOpened)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Zamkniete(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WioskaConsts.Cutscenes.wyjscie_grota_close);
	}

	[Verb(AdventureVerb.Use, AdventureState.DoorOpened)]
	public void Wyjdz(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WioskaConsts.Cutscenes.wyjscie_do_groty_weza);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void DontUseWith(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[WioskaConsts.Colliders.grotaWioska]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
