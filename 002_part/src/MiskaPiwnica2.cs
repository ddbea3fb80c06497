using UnityEngine;

/// <summary>
/// The bowl in the second cellar (the item's own class is not here; written from the scene's
/// cutscenes). Kretes takes it (miska_take fires Verb_MiskaPiwnica2Take), fills it with the grain on
/// the inventory bar (ziarno_miska_mix fires Verb_MiskaZiarnoPiwnica2Mix and keeps the bowl) and
/// puts it at the hole (nora_ziarno_miska_mix fires Verb_MiskaNoraPiwnica2Mix). Taking the hamster
/// that ate from it brings it back on the bar (chomik_take, Verb_ChomikPiwnica2Take), and it goes in
/// front of the treadmill (rower_ziarno_miska_mix, Verb_RowerMiskaPiwnica2Mix).
/// </summary>
[AdventureItem(AdventureItemType.MiskaPiwnica2, AdventureState.ItemSpawned)]
public class MiskaPiwnica2 : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public MiskaPiwnica2()
		: base(Location.PiwnicaKretesa2, AdventureItemType.MiskaPiwnica2, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public MiskaPiwnica2(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_MiskaPiwnica2Take, AdventureState.ItemTaken)]
	public void Wzieta(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_MiskaZiarnoPiwnica2Mix, AdventureState.ItemMixed)]
	[Trigger(AdventureState.ItemMixed, AdventureTrigger.Verb_MiskaNoraPiwnica2Mix, AdventureState.ItemFinished)]
	[Trigger(AdventureState.ItemFinished, AdventureTrigger.Verb_ChomikPiwnica2Take, AdventureState.ItemReady)]
	[Trigger(AdventureState.ItemReady, AdventureTrigger.Verb_RowerMiskaPiwnica2Mix, AdventureState.ItemUsedWith)]
	public void Zmiana(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.miska_take);
	}

	/// <summary>
	/// On the bar: the grain fills the bowl; anything else cannot be mixed with it.
	/// </summary>
	[Verb(AdventureVerb.UseWith, AdventureState.ItemTaken)]
	public void Polacz(VerbEventArgs args)
	{
		if (args.UseWith != null && args.UseWith.Item == AdventureItemType.ZiarnoPiwnica2)
		{
			CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.ziarno_miska_mix);
			return;
		}
		// As the manager does when nothing answers: the scene's cannot-mix gives the items back.
		ManagerScript.CurrentScene.PlayDefaultCantMix();
		if (!CutsceneScript.IsPlaying)
			ManagerScript.GameUI.RevertInventoryUse();
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		// Lying in the scene until taken; a taken bowl is not there on entry or after a load.
		ObserverCollider miska = ManagerScript.CurrentScene.Colliders[Piwnica2Consts.Colliders.miska];
		if (CurrentState != AdventureState.ItemSpawned)
		{
			miska.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(miska);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
