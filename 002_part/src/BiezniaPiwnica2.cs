using UnityEngine;

/// <summary>
/// The machine of the second cellar (the item's own class is not here; written from the scene's
/// cutscenes and hints): four parts, in the order the hints number them: the treadmill (rower0,
/// bieznia_use), the bicycle (rower1, rower_use), the winch (rower2, kolowrot_use) and the place in
/// front of the treadmill (miskaRowerColl). The hamster goes on the treadmill (rower_chomik_mix), the
/// whole chain on the bicycle or the winch it joins (rower_lancuchy_mix), the spool on the winch
/// (rower_szpula_mix) and the bowl of grain in front (rower_ziarno_miska_mix); each of those items
/// keeps its part's state. Anything else is the no-can-do.
/// </summary>
[AdventureItem(AdventureItemType.BiezniaPiwnica2, AdventureState.ItemSpawned)]
public class BiezniaPiwnica2 : AdventureItem
{
	const int Bieznia = 0, Rower = 1, Kolowrot = 2, PrzedBieznia = 3;

	public BiezniaPiwnica2()
		: base(Location.PiwnicaKretesa2, AdventureItemType.BiezniaPiwnica2, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public BiezniaPiwnica2(GameBinaryReader reader) : base(reader) { }

	int Part(ObserverCollider collider)
	{
		return System.Array.IndexOf(GraphicsObjects, collider);
	}

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Obejrzyj(VerbEventArgs args)
	{
		int part = Part(args.Source);
		if (part == Rower)
			CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.rower_use);
		else if (part == Kolowrot)
			CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.kolowrot_use);
		else
			CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.bieznia_use);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void Zamontuj(VerbEventArgs args)
	{
		int part = Part(args.Source);
		AdventureItemType with = args.UseWith != null ? args.UseWith.Item : AdventureItemType.None;
		AdventureState state = args.UseWith != null ? args.UseWith.CurrentState : AdventureState.Any;
		if (with == AdventureItemType.ChomikPiwnica2 && part == Bieznia)
			CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.rower_chomik_mix);
		else if (with == AdventureItemType.Lancuch1Piwnica2 && state == AdventureState.ItemMixed && (part == Rower || part == Kolowrot))
			CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.rower_lancuchy_mix);
		else if (with == AdventureItemType.SzpulaPiwnica2 && part == Kolowrot)
			CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.rower_szpula_mix);
		else if (with == AdventureItemType.MiskaPiwnica2 && state == AdventureState.ItemReady && (part == PrzedBieznia || part == Bieznia))
			CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.rower_ziarno_miska_mix);
		else
			CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.kretes_nocando);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider[] colliders = ManagerScript.CurrentScene.Colliders;
		AddGraphicsObjects(colliders[Piwnica2Consts.Colliders.rower0], colliders[Piwnica2Consts.Colliders.rower1],
		                   colliders[Piwnica2Consts.Colliders.rower2], colliders[Piwnica2Consts.Colliders.miskaRowerColl]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
