using UnityEngine;

/// <summary>
/// The way out of the chute to the village (the item's own class is not here; written from the
/// scene's cutscenes): Reksio walks out (wyjscie_do_wioski) and the village is loaded.
/// </summary>
[AdventureItem(AdventureItemType.WyjscieZeZsypu)]
public class WyjscieZeZsypu : AdventureItem
{
	public WyjscieZeZsypu()
		: base(Location.Zsyp, AdventureItemType.WyjscieZeZsypu, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public WyjscieZeZsypu(GameBinaryReader reader) : base(reader) { }

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Wyjdz(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(ZsypConsts.Cutscenes.wyjscie_do_wioski);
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
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[ZsypConsts.Colliders.wyjscie]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
