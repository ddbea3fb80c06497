using UnityEngine;

/// <summary>
/// The cave's way out to the village (the item's own class is not here; written from the cave's
/// cutscenes): Reksio walks out through its two nodes while the camera fades (grota_weza_wyjscie
/// fires Verb_DrzwiGrotaWioskaUse and goes to Wioska). It is open all the time, since one of the
/// elephant's barrels lies in the village; it takes nothing.
/// </summary>
[AdventureItem(AdventureItemType.WioskaGrota)]
public class WioskaGrota : AdventureItem
{
	public WioskaGrota()
		: base(Location.GrotaWeza, AdventureItemType.WioskaGrota, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
		HintGizmo = AdventureManager.HintDoors;
	}

	public WioskaGrota(GameBinaryReader reader) : base(reader) { }

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Wyjdz(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GrotaWezaConsts.Cutscenes.grota_weza_wyjscie);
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
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[GrotaWezaConsts.Colliders.wioskaGrota]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
