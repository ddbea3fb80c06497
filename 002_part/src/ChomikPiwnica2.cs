using UnityEngine;

/// <summary>
/// The hamster of the second cellar (the item's own class is not here; written from the scene's
/// cutscenes). It is not to be seen until the bowl of grain at its hole lures it out and it eats
/// (nora_ziarno_miska_mix ends with Verb_ChomikPiwnica2Ready); Kretes takes it with the bowl
/// (chomik_take, Verb_ChomikPiwnica2Take) and puts it on the treadmill (rower_chomik_mix,
/// Verb_RowerChomikPiwnica2Mix), the machine's motor.
/// </summary>
[AdventureItem(AdventureItemType.ChomikPiwnica2)]
public class ChomikPiwnica2 : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public ChomikPiwnica2()
		: base(Location.PiwnicaKretesa2, AdventureItemType.ChomikPiwnica2, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 2 })
	{
	}

	public ChomikPiwnica2(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_ChomikPiwnica2Ready, AdventureState.ItemSpawned)]
	public void Wyszedl(StateEventArgs args)
	{
		SetActive(true);
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_ChomikPiwnica2Take, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_RowerChomikPiwnica2Mix, AdventureState.ItemFinished)]
	public void NaBiezni(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.chomik_take);
	}

	/// <summary>
	/// Clickable only while it sits at its hole eating.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[Piwnica2Consts.Colliders.chomik]);
		SetActive(CurrentState == AdventureState.ItemSpawned);
		if (CurrentState == AdventureState.ItemNotSpawnedYet || CurrentState == AdventureState.ItemSpawned)
			AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
