/*
 * Keeps the caravan track at Wysypisko as an item that can be highlighted. Entering that location
 * attaches the scene's sladBarakowozu collider as the item's graphics. Leaving any location
 * detaches and cleans it. The Use verb plays slady_barakowozu through PlayCutsceneOnce in every
 * state.
 */
using UnityEngine;

/// <summary>
/// The caravan's track at the dump (Wysypisko): Kretes looks at it (slady_barakowozu), which fires
/// Verb_SladBarakowozuUse.
/// </summary>
[AdventureItem(AdventureItemType.SladBarakowoz)]
public class SladBarakowoz : AdventureItem
{
	public SladBarakowoz()
		: base(Location.Wysypisko, AdventureItemType.SladBarakowoz, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public SladBarakowoz(GameBinaryReader reader) : base(reader) { }

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Obejrzyj(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.slady_barakowozu);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		// Every location entered calls this, so only Wysypisko goes on to attach the collider.
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[WysypiskoConsts.Colliders.sladBarakowozu]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
