using UnityEngine;

/// <summary>
/// The right rope of the second cellar, the other end of the lift's rope (the item's own class is
/// not here; written from the scene's cutscenes). Once the spool is on the winch Kretes winds the
/// rope on it (rower_lina_prawa_mix fires Verb_LinaPrawaPiwnica2Use); before, he cannot do anything
/// with it (lina_prawa_dont_use).
/// </summary>
[AdventureItem(AdventureItemType.LinaPrawaPiwnica2, AdventureState.ItemSpawned)]
public class LinaPrawaPiwnica2 : AdventureItem
{
	public LinaPrawaPiwnica2()
		: base(Location.PiwnicaKretesa2, AdventureItemType.LinaPrawaPiwnica2, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public LinaPrawaPiwnica2(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_LinaPrawaPiwnica2Use, AdventureState.ItemUsed)]
	public void Nawinieta(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Nawin(VerbEventArgs args)
	{
		if (AdventureManager.Instance.CheckItemState(AdventureItemType.SzpulaPiwnica2, AdventureState.ItemFinished))
			CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.rower_lina_prawa_mix);
		else
			CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.lina_prawa_dont_use);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void Uzyj(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.kretes_nocando);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[Piwnica2Consts.Colliders.linaPrawa]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
