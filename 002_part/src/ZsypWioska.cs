using UnityEngine;

/// <summary>
/// The village's way back into the chute (the item's own class is not here; written from the
/// village's cutscenes): Reksio walks out through its two nodes while the camera fades
/// (wyjscie_do_zsypu goes to Zsyp). It is open all the time, since Reksio came out of the chute at
/// the start of his visit and leaves through it at the end; it takes nothing.
/// </summary>
[AdventureItem(AdventureItemType.ZsypWioska)]
public class ZsypWioska : AdventureItem
{
	public ZsypWioska()
		: base(Location.Wioska, AdventureItemType.ZsypWioska, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
		HintGizmo = AdventureManager.HintDoors;
	}

	public ZsypWioska(GameBinaryReader reader) : base(reader) { }

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Wyjdz(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WioskaConsts.Cutscenes.wyjscie_do_zsypu);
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
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[WioskaConsts.Colliders.zsypWioska]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
