using UnityEngine;

/// <summary>
/// The spool of the second cellar (the item's own class is not here; written from the scene's
/// cutscenes). Kretes takes it (szpula_take fires Verb_SzpulaPiwnica2Take) and sets it on the winch
/// of the machine (rower_szpula_mix, Verb_RowerSzpulaPiwnica2Mix), where the right rope is then wound.
/// </summary>
[AdventureItem(AdventureItemType.SzpulaPiwnica2, AdventureState.ItemSpawned)]
public class SzpulaPiwnica2 : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public SzpulaPiwnica2()
		: base(Location.PiwnicaKretesa2, AdventureItemType.SzpulaPiwnica2, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 5 })
	{
	}

	public SzpulaPiwnica2(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_SzpulaPiwnica2Take, AdventureState.ItemTaken)]
	public void Wzieta(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_RowerSzpulaPiwnica2Mix, AdventureState.ItemFinished)]
	public void NaKolowrocie(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.szpula_take);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider szpula = ManagerScript.CurrentScene.Colliders[Piwnica2Consts.Colliders.szpula];
		if (CurrentState != AdventureState.ItemSpawned)
		{
			szpula.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(szpula);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
