using UnityEngine;

/// <summary>
/// The statue of the moles on the lake bed with its plaque (the item's own class is not here;
/// written from the scene's cutscenes). The statue (Pomnik0, Pomnik1) is talked to in three steps,
/// each saved by its trigger: epizod5_pomnik_talk_1 (Verb_DJPomnik_Talk1), epizod5_pomnik_talk_2
/// (Verb_DJPomnik_Talk2, where to find the toilet is answered) and the hand's first line
/// epizod5_pomnik_reka_talk_1 (Verb_DJPomnik_Talk3). Then each talk moves the hand on to the next
/// thing it holds, and Kretes turns to it: the first time round he names the thing
/// (epizod5_pomnik_bagietka_talk_1 ... wedka_talk_1), the second time he is fed up with it (the
/// _talk_2 lines), after that the hand's other lines come in turn; the 20th and the 50th move he
/// tells the player (epizod5_pomnik_reka_20_talk, epizod5_pomnik_reka_50_talk).
/// The plaque (PomnikTablica0..2) gets a plain line until then; after it, with the statue task
/// running, Kretes reads it (epizod5_pomnik_tablica_talk_2: Verb_DJPomnikTablica_Talk1 and the
/// task is done), asks the mower about it (epizod5_pomnik_tablica_talk_3:
/// Verb_DJPomnikTablica_Talk2) and later only comments (epizod5_pomnik_tablica_talk_4); without
/// the task he has no reason to read it (epizod5_pomnik_tablica_talk_5).
/// </summary>
[AdventureItem(AdventureItemType.DJPomnik, AdventureState.ItemSpawned)]
public class DJPomnik : AdventureItem
{
	private static readonly int[] RekaTalks = new int[]
	{
		DnoJezioraConsts.Cutscenes.epizod5_pomnik_reka_talk_2,
		DnoJezioraConsts.Cutscenes.epizod5_pomnik_reka_talk_3,
		DnoJezioraConsts.Cutscenes.epizod5_pomnik_reka_talk_4,
		DnoJezioraConsts.Cutscenes.epizod5_pomnik_reka_talk_5,
		DnoJezioraConsts.Cutscenes.epizod5_pomnik_reka_talk_6,
		DnoJezioraConsts.Cutscenes.epizod5_pomnik_reka_talk_7
	};

	// The things in the hand, in the order of the scene's cutscenes: the first and the second line
	// on each.
	private static readonly int[] RzeczyTalks = new int[]
	{
		DnoJezioraConsts.Cutscenes.epizod5_pomnik_bagietka_talk_1,
		DnoJezioraConsts.Cutscenes.epizod5_pomnik_sierp_talk_1,
		DnoJezioraConsts.Cutscenes.epizod5_pomnik_mlot_talk_1,
		DnoJezioraConsts.Cutscenes.epizod5_pomnik_szabla_talk_1,
		DnoJezioraConsts.Cutscenes.epizod5_pomnik_mikser_talk_1,
		DnoJezioraConsts.Cutscenes.epizod5_pomnik_okulele_talk_1,
		DnoJezioraConsts.Cutscenes.epizod5_pomnik_kielnia_talk_1,
		DnoJezioraConsts.Cutscenes.epizod5_pomnik_wedka_talk_1,
		DnoJezioraConsts.Cutscenes.epizod5_pomnik_bagietka_talk_2,
		DnoJezioraConsts.Cutscenes.epizod5_pomnik_sierp_talk_2,
		DnoJezioraConsts.Cutscenes.epizod5_pomnik_mlot_talk_2,
		DnoJezioraConsts.Cutscenes.epizod5_pomnik_szabla_talk_2,
		DnoJezioraConsts.Cutscenes.epizod5_pomnik_mikser_talk_2,
		DnoJezioraConsts.Cutscenes.epizod5_pomnik_okulele_talk_2,
		DnoJezioraConsts.Cutscenes.epizod5_pomnik_kielnia_talk_2,
		DnoJezioraConsts.Cutscenes.epizod5_pomnik_wedka_talk_2
	};

	/// <summary>
	/// Which of the hand's lines comes next, and how often the hand was moved (not saved: after a
	/// load they start again).
	/// </summary>
	private int reka = 0;
	private int ruchy = 0;

	public DJPomnik()
		: base(Location.DnoJeziora, AdventureItemType.DJPomnik, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public DJPomnik(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_DJPomnik_Talk1, AdventureState.ItemState1)]
	[Trigger(AdventureState.ItemState1, AdventureTrigger.Verb_DJPomnik_Talk2, AdventureState.ItemState2)]
	[Trigger(AdventureState.ItemState2, AdventureTrigger.Verb_DJPomnik_Talk3, AdventureState.ItemState3)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Talk(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(IsTablica(args.Source) ? TablicaTalk() : PomnikTalk());
	}

	private bool IsTablica(ObserverCollider source)
	{
		int index = System.Array.IndexOf(ManagerScript.CurrentScene.Colliders, source);
		return index >= DnoJezioraConsts.Colliders.PomnikTablica0 && index <= DnoJezioraConsts.Colliders.PomnikTablica2;
	}

	private int PomnikTalk()
	{
		if (CurrentState == AdventureState.ItemSpawned)
			return DnoJezioraConsts.Cutscenes.epizod5_pomnik_talk_1;
		if (CurrentState == AdventureState.ItemState1)
			return DnoJezioraConsts.Cutscenes.epizod5_pomnik_talk_2;
		if (CurrentState == AdventureState.ItemState2)
			return DnoJezioraConsts.Cutscenes.epizod5_pomnik_reka_talk_1;
		ruchy++;
		if (ruchy == 20)
			return DnoJezioraConsts.Cutscenes.epizod5_pomnik_reka_20_talk;
		if (ruchy == 50)
			return DnoJezioraConsts.Cutscenes.epizod5_pomnik_reka_50_talk;
		if (ruchy <= RzeczyTalks.Length)
			return RzeczyTalks[ruchy - 1];
		int talk = RekaTalks[reka];
		reka = (reka + 1) % RekaTalks.Length;
		return talk;
	}

	private int TablicaTalk()
	{
		if (CurrentState != AdventureState.ItemState3)
			return DnoJezioraConsts.Cutscenes.epizod5_pomnik_tablica_talk_1;
		if (!ManagerScript.TriggerEnabled(AdventureTrigger.Verb_DJPomnikTablica_Talk1))
		{
			if (ManagerScript.CheckItemState(AdventureItemType.E5_PomnikTask, AdventureState.TaskInProgress))
				return DnoJezioraConsts.Cutscenes.epizod5_pomnik_tablica_talk_2;
			return DnoJezioraConsts.Cutscenes.epizod5_pomnik_tablica_talk_5;
		}
		if (!ManagerScript.TriggerEnabled(AdventureTrigger.Verb_DJPomnikTablica_Talk2))
			return DnoJezioraConsts.Cutscenes.epizod5_pomnik_tablica_talk_3;
		return DnoJezioraConsts.Cutscenes.epizod5_pomnik_tablica_talk_4;
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider[] colliders = ManagerScript.CurrentScene.Colliders;
		AddGraphicsObjects(colliders[DnoJezioraConsts.Colliders.Pomnik0], colliders[DnoJezioraConsts.Colliders.Pomnik1],
			colliders[DnoJezioraConsts.Colliders.PomnikTablica0], colliders[DnoJezioraConsts.Colliders.PomnikTablica1],
			colliders[DnoJezioraConsts.Colliders.PomnikTablica2]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
