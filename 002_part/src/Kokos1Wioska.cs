/// <summary>
/// The first coconut of the village (kokos1_take fires Verb_Kokos1WioskaTake; on the
/// puffball kokos1_use fires Verb_Kokos1WioskaUse, and it shows there as kokosPurchawa1).
/// See KokosWioska.
/// </summary>
[AdventureItem(AdventureItemType.Kokos1Wioska, AdventureState.ItemSpawned)]
public class Kokos1Wioska : KokosWioska
{
	public Kokos1Wioska()
		: base(AdventureItemType.Kokos1Wioska, WioskaConsts.Cutscenes.kokos1_take, WioskaConsts.Objects.kokosPurchawa1, WioskaConsts.Colliders.kokos1)
	{
	}

	public Kokos1Wioska(GameBinaryReader reader)
		: base(reader, WioskaConsts.Cutscenes.kokos1_take, WioskaConsts.Objects.kokosPurchawa1, WioskaConsts.Colliders.kokos1) { }

	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_Kokos1WioskaUse, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Kokos1WioskaTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		TakeFromScene();
	}
}
