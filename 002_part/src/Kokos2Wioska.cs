/// <summary>
/// The second coconut of the village (kokos2_take fires Verb_Kokos2WioskaTake; on the
/// puffball kokos2_use fires Verb_Kokos2WioskaUse, and it shows there as kokosPurchawa2).
/// See KokosWioska.
/// </summary>
[AdventureItem(AdventureItemType.Kokos2Wioska, AdventureState.ItemSpawned)]
public class Kokos2Wioska : KokosWioska
{
	public Kokos2Wioska()
		: base(AdventureItemType.Kokos2Wioska, WioskaConsts.Cutscenes.kokos2_take, WioskaConsts.Objects.kokosPurchawa2, WioskaConsts.Colliders.kokos2)
	{
	}

	public Kokos2Wioska(GameBinaryReader reader)
		: base(reader, WioskaConsts.Cutscenes.kokos2_take, WioskaConsts.Objects.kokosPurchawa2, WioskaConsts.Colliders.kokos2) { }

	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_Kokos2WioskaUse, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Kokos2WioskaTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		TakeFromScene();
	}
}
