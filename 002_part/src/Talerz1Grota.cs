/// <summary>
/// The first plate in the snake's cave, loaded onto the elephant (see LadunekSloniaGrota).
/// </summary>
[AdventureItem(AdventureItemType.Talerz1Grota, AdventureState.ItemSpawned)]
public class Talerz1Grota : LadunekSloniaGrota
{
	/// <summary>
	/// Unlike RuraGrota, no blocker object is passed to LadunekSloniaGrota; the reader constructor
	/// below must pass the same collider, cutscene and object.
	/// </summary>
	public Talerz1Grota()
		: base(AdventureItemType.Talerz1Grota, GrotaWezaConsts.Colliders.talerz1, GrotaWezaConsts.Cutscenes.talerz1_take, GrotaWezaConsts.Objects.talerz1Slon)
	{
	}

	public Talerz1Grota(GameBinaryReader reader)
		: base(reader, GrotaWezaConsts.Colliders.talerz1, GrotaWezaConsts.Cutscenes.talerz1_take, GrotaWezaConsts.Objects.talerz1Slon)
	{
	}

	/// <summary>
	/// The body is empty: the attribute alone lets Verb_Talerz1GrotaUse move the plate from
	/// ItemTaken to ItemFinished.
	/// </summary>
	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_Talerz1GrotaUse, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	/// <summary>
	/// Runs on Verb_Talerz1GrotaTake only in ItemSpawned, the starting state given by the class
	/// attribute.
	/// </summary>
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Talerz1GrotaTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		TakeFromScene();
	}
}
