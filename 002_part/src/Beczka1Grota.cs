/// <summary>
/// The first barrel in the snake's cave, loaded onto the elephant (see LadunekSloniaGrota).
/// </summary>
[AdventureItem(AdventureItemType.Beczka1Grota, AdventureState.ItemSpawned)]
public class Beczka1Grota : LadunekSloniaGrota
{
	/// <summary>
	/// New-item constructor: hands the base class the item type, then this barrel's collider, take
	/// cutscene, elephant object and blocker object.
	/// </summary>
	public Beczka1Grota()
		: base(AdventureItemType.Beczka1Grota, GrotaWezaConsts.Colliders.beczka1, GrotaWezaConsts.Cutscenes.beczka1_take, GrotaWezaConsts.Objects.beczka1Slon, GrotaWezaConsts.Objects.blokerBeczka1)
	{
	}

	/// <summary>
	/// Load constructor; it repeats the same four scene ids, so change both constructors together.
	/// </summary>
	public Beczka1Grota(GameBinaryReader reader)
		: base(reader, GrotaWezaConsts.Colliders.beczka1, GrotaWezaConsts.Cutscenes.beczka1_take, GrotaWezaConsts.Objects.beczka1Slon, GrotaWezaConsts.Objects.blokerBeczka1)
	{
	}

	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_Beczka1GrotaUse, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Beczka1GrotaTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		// Runs when the Take trigger moves the barrel from ItemSpawned to ItemTaken.
		TakeFromScene();
	}
}
