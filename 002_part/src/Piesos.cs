using UnityEngine;

/// <summary>
/// Kretes's money (piesos). The sorting-hall pay comes through DodajPiesos; the coins at the market
/// (Verb_RynekPiesosTake), each poster Fernando buys (Verb_PlakatNaFernando) and Ramon's pay for the
/// sweet potatoes (Verb_E2_FarmaTask_Done) add 10 each, the hall's unit, as no file gives those
/// amounts. The inventory button shows the sum with the gameui.piesos event, one frame per 5.
/// Reaching Cel (60) plays Kretes's "I have 60" scene, which finishes the money task.
/// </summary>
[AdventureItem(AdventureItemType.Piesos)]
public class Piesos : AdventureItem
{
	public static readonly int Cel = 60;

	public int IlePiesos;

	public Piesos()
		: base(Location.Any, AdventureItemType.Piesos, ObjectType.Item, AdventureItemFlags.CanHighlight,
			new int[] { 0, AnimationEvents.Global.gameui.piesos, 0 })
	{
	}

	public Piesos(GameBinaryReader reader)
		: base(reader)
	{
		IlePiesos = reader.ReadInt32();
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
		writer.Write(IlePiesos);
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_RynekPiesosTake, AdventureState.ItemNotSpawnedYet)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_PlakatNaFernando, AdventureState.ItemNotSpawnedYet)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_FarmaTask_Done, AdventureState.ItemNotSpawnedYet)]
	public void Zaplata(StateEventArgs args)
	{
		DodajPiesos(10);
	}

	/// <summary>
	/// Adds money; the cutscene that pays shows it with UpdateItemUI.
	/// </summary>
	public void DodajPiesos(int ile)
	{
		int przed = IlePiesos;
		IlePiesos += ile;
		UIFrames[2] = IlePiesos / 5;
		if (przed < Cel && IlePiesos >= Cel && CutsceneManager.Instance != null)
			CutsceneManager.Instance.QueueCutscene(GlobalCutscenes.Kretes60Piesos);
	}
}
