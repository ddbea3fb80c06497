/// <summary>
/// The second barrel in the snake's cave, loaded onto the elephant (see LadunekSloniaGrota).
/// </summary>
[AdventureItem(AdventureItemType.Beczka2Grota, AdventureState.ItemSpawned)]
public class Beczka2Grota : LadunekSloniaGrota
{
	/// <summary>
	/// New-item constructor: same argument order as the first barrel, but with the beczka2
	/// collider, take cutscene, elephant object and blocker.
	/// </summary>
	public Beczka2Grota()
		: base(AdventureItemType.Beczka2Grota, GrotaWezaConsts.Colliders.beczka2, GrotaWezaConsts.Cutscenes.beczka2_take, GrotaWezaConsts.Objects.beczka2Slon, GrotaWezaConsts.Objects.blokerBeczka2)
	{
	}

	/// <summary>
	/// Loads from a save and repeats the four scene ids above; keep both lists equal.
	/// </summary>
	public Beczka2Grota(GameBinaryReader reader)
		: base(reader, GrotaWezaConsts.Colliders.beczka2, GrotaWezaConsts.Cutscenes.beczka2_take, GrotaWezaConsts.Objects.beczka2Slon, GrotaWezaConsts.Objects.blokerBeczka2)
	{
	}

	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_Beczka2GrotaUse, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Beczka2GrotaTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		// Called on the Take transition, ItemSpawned to ItemTaken; the Use transition's handler
		// above has an empty body.
		TakeFromScene();
	}
}
