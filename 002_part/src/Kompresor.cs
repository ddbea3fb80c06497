using UnityEngine;

/// <summary>
/// The compressor on path L1_P of the rats' nest (the item's own class is not here; written from
/// the scene's cutscenes). The duck from the bar is pumped up on it: patched with the plaster it
/// holds the air (kaczka_pompowanie, Verb_KaczkaPompowanie); still torn, the air escapes again
/// (kaczka_ulatuje) and the duck goes back to the bar as it was.
/// </summary>
[AdventureItem(AdventureItemType.Kompresor, AdventureState.ItemSpawned)]
public class Kompresor : AdventureItem
{
	public Kompresor()
		: base(Location.GniazdoSzczurow, AdventureItemType.Kompresor, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public Kompresor(GameBinaryReader reader) : base(reader) { }

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void Pompuj(VerbEventArgs args)
	{
		AdventureState kaczka = args.UseWith != null && args.UseWith.Item == AdventureItemType.Kaczka ? args.UseWith.CurrentState : AdventureState.Any;
		if (kaczka == AdventureState.KaczkaZaplastrowana)
			CutsceneScript.PlayCutsceneOnce(GniazdoSzczurowConsts.Cutscenes.kaczka_pompowanie);
		else if (kaczka == AdventureState.ItemTaken)
			CutsceneScript.PlayCutsceneOnce(GniazdoSzczurowConsts.Cutscenes.kaczka_ulatuje);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.kompresor]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
