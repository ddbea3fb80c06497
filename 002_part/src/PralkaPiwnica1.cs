using UnityEngine;

/// <summary>
/// The washing machine of the first cellar (the item's own class is not here; written from the
/// scene's cutscenes). Until the notebook lesson ends (Verb_Tutorial3) Reksio only walks to it.
/// Then he pushes it under the hook (pralka_move fires Verb_PralkaPiwnica1Move, its collider Pralka1
/// goes to where Pralka2 stands) and piles the cheese (ser_put) and the picture (obraz_put) on it,
/// the tower he climbs to the hook; a tower not ready yet gets wieza_no_ready.
/// </summary>
[AdventureItem(AdventureItemType.PralkaPiwnica1)]
public class PralkaPiwnica1 : AdventureItem
{
	public PralkaPiwnica1()
		: base(Location.PiwnicaKretesa1, AdventureItemType.PralkaPiwnica1, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public PralkaPiwnica1(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_Tutorial3, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_PralkaPiwnica1Move, AdventureState.ItemPralkaPiwnica1MoveFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Move(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.pralkaMove);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Pchnij(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.pralka_move);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemPralkaPiwnica1MoveFinished)]
	public void Wieza(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.wieza_no_ready);
	}

	/// <summary>
	/// Only the pushed machine takes the cheese and the picture; anything else, or before it is
	/// pushed, Reksio cannot do.
	/// </summary>
	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void Poloz(VerbEventArgs args)
	{
		AdventureItemType with = args.UseWith != null ? args.UseWith.Item : AdventureItemType.None;
		if (CurrentState == AdventureState.ItemPralkaPiwnica1MoveFinished && with == AdventureItemType.SerPiwnica1)
			CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.ser_put);
		else if (CurrentState == AdventureState.ItemPralkaPiwnica1MoveFinished && with == AdventureItemType.ObrazPiwnica1)
			CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.obraz_put);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
	}

	/// <summary>
	/// A pushed machine stands where Pralka2 is, also after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider pralka = ManagerScript.CurrentScene.Colliders[Piwnica1Consts.Colliders.Pralka1];
		if (CurrentState == AdventureState.ItemPralkaPiwnica1MoveFinished)
			pralka.transform.localPosition = ManagerScript.CurrentScene.Colliders[Piwnica1Consts.Colliders.Pralka2].transform.localPosition;
		AddGraphicsObjects(pralka);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
