using UnityEngine;

/// <summary>
/// The six movable tentacles in the snake's belly (at places 1, 2, 3, 5, 6 and 8, colliders
/// MackaRuchoma1..6). Each opens with one of the tentacle pieces Reksio collects: MackiDobre[i] is
/// the piece (offset from Macka1) that fits tentacle i. The right piece plays the tentacle's use
/// cutscene and marks it open (Verb_Macka_Ruchoma_N_Use); when the last one is open the puzzle is
/// done (Verb_MackiGotowe) and the narrator says so. Pieces 7-9 fit nowhere.
/// </summary>
[AdventureItem(AdventureItemType.MackiRuchome)]
public class MackiRuchome : AdventureItem
{
	public static readonly int[] MackiDobre = new int[] { 0, 1, 2, 3, 4, 5 };

	private static readonly AdventureTrigger[] ruchome = new AdventureTrigger[]
	{
		AdventureTrigger.Verb_Macka_Ruchoma_1_Use, AdventureTrigger.Verb_Macka_Ruchoma_2_Use,
		AdventureTrigger.Verb_Macka_Ruchoma_3_Use, AdventureTrigger.Verb_Macka_Ruchoma_5_Use,
		AdventureTrigger.Verb_Macka_Ruchoma_6_Use, AdventureTrigger.Verb_Macka_Ruchoma_8_Use,
	};

	private bool[] otwarte = new bool[6];

	public MackiRuchome()
		: base(Location.WnetrzeWeza, AdventureItemType.MackiRuchome, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public MackiRuchome(GameBinaryReader reader)
		: base(reader)
	{
		for (int i = 0; i < otwarte.Length; i++)
			otwarte[i] = reader.ReadBoolean();
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
		for (int i = 0; i < otwarte.Length; i++)
			writer.Write(otwarte[i]);
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode4, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_MackiGotowe, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args) {}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Macka_Ruchoma_1_Use, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Macka_Ruchoma_2_Use, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Macka_Ruchoma_3_Use, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Macka_Ruchoma_5_Use, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Macka_Ruchoma_6_Use, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Macka_Ruchoma_8_Use, AdventureState.ItemSpawned)]
	public void MackaOtwarta(StateEventArgs args)
	{
		otwarte[System.Array.IndexOf(ruchome, args.Trigger)] = true;
	}

	/// <summary>
	/// Only the fitting piece opens a tentacle; the last one opened ends the puzzle.
	/// </summary>
	[Verb(AdventureVerb.UseWith, AdventureState.ItemSpawned)]
	public void UzyjMacki(VerbEventArgs args)
	{
		int i = System.Array.IndexOf(GraphicsObjects, args.Source);
		if (i < 0 || otwarte[i] || args.UseWith == null || args.UseWith.Item != AdventureItemType.Macka1 + MackiDobre[i])
		{
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
			return;
		}
		if (CutsceneScript.PlayCutsceneOnce(WWConsts.Cutscenes.Macka1_Use + i) != CutsceneStatus.Started)
			return;
		ManagerScript.Trigger(ruchome[i]);
		if (System.Array.IndexOf(otwarte, false) < 0)
		{
			ManagerScript.Trigger(AdventureTrigger.Verb_MackiGotowe);
			CutsceneScript.QueueCutscene(WWConsts.Cutscenes.LastMackaOpened);
		}
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		for (int i = 0; i < otwarte.Length; i++)
			AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.MackaRuchoma1 + i]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
