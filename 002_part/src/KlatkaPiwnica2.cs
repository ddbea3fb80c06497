using UnityEngine;

/// <summary>
/// The cage of the second cellar (the item's own class is not here; written from the scene's
/// cutscenes). It falls down in the intro, which ends with Verb_E2_WindaTask_Start; Kretes takes it
/// (klatka_take, Verb_KlatkaPiwnica2Take) and hangs it on the left rope (lina_lewa_klatka_mix,
/// Verb_LinaKlatkaPiwnica2Mix): from then on it is the lift (collider klatka1). With the machine
/// complete the lift takes him out to the dump (winda_use, which ends the task with
/// Verb_E2_WindaTask_Done); otherwise he steps in and out: without the hamster on the treadmill
/// nothing would drive it (winda_dont_use_1), else one of the other lines (winda_dont_use_2).
/// </summary>
[AdventureItem(AdventureItemType.KlatkaPiwnica2)]
public class KlatkaPiwnica2 : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public KlatkaPiwnica2()
		: base(Location.PiwnicaKretesa2, AdventureItemType.KlatkaPiwnica2, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 6 })
	{
	}

	public KlatkaPiwnica2(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_WindaTask_Start, AdventureState.ItemSpawned)]
	public void Spadla(StateEventArgs args)
	{
		SetActive(0, true);
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_KlatkaPiwnica2Take, AdventureState.ItemTaken)]
	public void Wzieta(StateEventArgs args)
	{
		SetActive(0, false);
	}

	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_LinaKlatkaPiwnica2Mix, AdventureState.ItemMixed)]
	public void Zawieszona(StateEventArgs args)
	{
		SetActive(1, true);
	}

	[Trigger(AdventureState.ItemMixed, AdventureTrigger.Verb_E2_WindaTask_Done, AdventureState.ItemFinished)]
	public void Wyjechala(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.klatka_take);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemMixed)]
	public void Winda(VerbEventArgs args)
	{
		if (MaszynaGotowa())
			CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.winda_use);
		else if (!AdventureManager.Instance.CheckItemState(AdventureItemType.ChomikPiwnica2, AdventureState.ItemFinished))
			CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.winda_dont_use_1);
		else
			CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.winda_dont_use_2);
	}

	/// <summary>
	/// The machine lifts: spool on the winch with the right rope wound on it, the chain on the
	/// bicycle, the hamster on the treadmill and the bowl in front of it.
	/// </summary>
	static bool MaszynaGotowa()
	{
		AdventureManager m = AdventureManager.Instance;
		return m.CheckItemState(AdventureItemType.SzpulaPiwnica2, AdventureState.ItemFinished)
			&& m.CheckItemState(AdventureItemType.LinaPrawaPiwnica2, AdventureState.ItemUsed)
			&& m.CheckItemState(AdventureItemType.Lancuch1Piwnica2, AdventureState.ItemFinished)
			&& m.CheckItemState(AdventureItemType.ChomikPiwnica2, AdventureState.ItemFinished)
			&& m.CheckItemState(AdventureItemType.MiskaPiwnica2, AdventureState.ItemUsedWith);
	}

	/// <summary>
	/// The cage lying on the floor (klatka0) is there from its fall until taken; the hung one
	/// (klatka1) from the hanging on.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[Piwnica2Consts.Colliders.klatka0],
		                   ManagerScript.CurrentScene.Colliders[Piwnica2Consts.Colliders.klatka1]);
		SetActive(0, CurrentState == AdventureState.ItemSpawned);
		SetActive(1, CurrentState == AdventureState.ItemMixed || CurrentState == AdventureState.ItemFinished);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
