using UnityEngine;

/// <summary>
/// The tunnel from the dump (Wysypisko) to the farm: Kretes walks into it (tunelnafarme) and the
/// farm is loaded.
/// </summary>
[AdventureItem(AdventureItemType.WyjscieFarma)]
public class WyjscieFarma : AdventureItem
{
	public WyjscieFarma()
		: base(Location.Wysypisko, AdventureItemType.WyjscieFarma, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public WyjscieFarma(GameBinaryReader reader) : base(reader) { }

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Wyjdz(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.tunelnafarme);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[WysypiskoConsts.Colliders.farma]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
