using UnityEngine;

/// <summary>
/// The two doors between the market's paths (the item's own class is not here; written from the
/// scene's cutscenes): door 1 (on the first path) leads through the passage to the second path
/// (drzwi_1), door 2 back (drzwi_2).
/// </summary>
[AdventureItem(AdventureItemType.DrzwiRynek)]
public class DrzwiRynek : AdventureItem
{
	public DrzwiRynek()
		: base(Location.Rynek, AdventureItemType.DrzwiRynek, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public DrzwiRynek(GameBinaryReader reader) : base(reader) { }

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Przejdz(VerbEventArgs args)
	{
		if (args.Source == ManagerScript.CurrentScene.Colliders[RynekConsts.Colliders.drzwi1])
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.drzwi_1);
		else
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.drzwi_2);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[RynekConsts.Colliders.drzwi1],
			ManagerScript.CurrentScene.Colliders[RynekConsts.Colliders.drzwi2]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
