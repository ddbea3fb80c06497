using UnityEngine;

/// <summary>
/// The fire extinguisher on path L3 of the rats' nest, beside the duck (the item's own class is not
/// here; written from the scene's cutscenes). Using it plays gasnica: Reksio walks up and says his
/// line about it; nothing changes.
/// </summary>
[AdventureItem(AdventureItemType.Gasnica, AdventureState.ItemSpawned)]
public class Gasnica : AdventureItem
{
	public Gasnica()
		: base(Location.GniazdoSzczurow, AdventureItemType.Gasnica, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public Gasnica(GameBinaryReader reader) : base(reader) { }

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Obejrzyj(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GniazdoSzczurowConsts.Cutscenes.gasnica);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.gasnica]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
