using UnityEngine;

/// <summary>
/// The cog wheel on path L4 of the rats' nest that lowers the king's cage down the shaft (the
/// item's own class is not here; written from the scene's cutscenes). Each turn lowers the cage one
/// floor (Verb_KrolKretowZjazd): zjazd_krola_1 from the top, where the king and the rat talk first,
/// then _2 and _3, after which the king is down (Verb_KrolKretowZjechal) and the wheel does nothing.
/// </summary>
[AdventureItem(AdventureItemType.KoloZebate, AdventureState.ItemSpawned)]
public class KoloZebate : AdventureItem
{
	public KoloZebate()
		: base(Location.GniazdoSzczurow, AdventureItemType.KoloZebate, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public KoloZebate(GameBinaryReader reader) : base(reader) { }

	/// <summary>
	/// The three turns follow each other from zjazd_krola_1, as the king's floors do.
	/// </summary>
	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Krec(VerbEventArgs args)
	{
		int pietro = System.Array.IndexOf(new AdventureState[] { AdventureState.NPCSpawned, AdventureState.Krol_1pietro, AdventureState.Krol_2pietro },
			ManagerScript.FindItem(AdventureItemType.KrolKretow).CurrentState);
		CutsceneScript.PlayCutsceneOnce(pietro >= 0 ? GniazdoSzczurowConsts.Cutscenes.zjazd_krola_1 + pietro : GlobalCutscenes.ReksioNoCanDo);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.kolo]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
