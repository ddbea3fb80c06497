using UnityEngine;

/// <summary>
/// The two places at the dump (Wysypisko) where the tracks on the ground stop: Kretes
/// looks at the one clicked (slady_stop_1, slady_stop_2), which fires Verb_SladyStopUse.
/// </summary>
[AdventureItem(AdventureItemType.SladyStop)]
public class SladyStop : AdventureItem
{
	public SladyStop()
		: base(Location.Wysypisko, AdventureItemType.SladyStop, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public SladyStop(GameBinaryReader reader) : base(reader) { }

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Obejrzyj(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(args.Source == GraphicsObjects[0] ? WysypiskoConsts.Cutscenes.slady_stop_1 : WysypiskoConsts.Cutscenes.slady_stop_2);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[WysypiskoConsts.Colliders.sladStop1],
			ManagerScript.CurrentScene.Colliders[WysypiskoConsts.Colliders.sladStop2]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
