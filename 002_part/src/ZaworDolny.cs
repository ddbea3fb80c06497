using UnityEngine;

/// <summary>
/// The lower valve on path L1_P of the rats' nest (the item's own class is not here; written from
/// the scene's cutscenes). Opening it drains the shaft's water (zbiornik_oprozniam, which fires
/// Verb_ZaworDolnyUse).
/// </summary>
[AdventureItem(AdventureItemType.ZaworDolny, AdventureState.ItemSpawned)]
public class ZaworDolny : AdventureItem
{
	public ZaworDolny()
		: base(Location.GniazdoSzczurow, AdventureItemType.ZaworDolny, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public ZaworDolny(GameBinaryReader reader) : base(reader) { }

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Otworz(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GniazdoSzczurowConsts.Cutscenes.zbiornik_oprozniam);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.zawor]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
