/// <summary>
/// The second plate in the snake's cave, loaded onto the elephant (see LadunekSloniaGrota).
/// </summary>
[AdventureItem(AdventureItemType.Talerz2Grota, AdventureState.ItemSpawned)]
public class Talerz2Grota : LadunekSloniaGrota
{
	/// <summary>
	/// As with the first plate, no blocker object goes to LadunekSloniaGrota; both constructors
	/// must pass the same collider, cutscene and object.
	/// </summary>
	public Talerz2Grota()
		: base(AdventureItemType.Talerz2Grota, GrotaWezaConsts.Colliders.talerz2, GrotaWezaConsts.Cutscenes.talerz2_take, GrotaWezaConsts.Objects.talerz2Slon)
	{
	}

	public Talerz2Grota(GameBinaryReader reader)
		: base(reader, GrotaWezaConsts.Colliders.talerz2, GrotaWezaConsts.Cutscenes.talerz2_take, GrotaWezaConsts.Objects.talerz2Slon)
	{
	}

	/// <summary>
	/// The body is empty: the attribute alone lets Verb_Talerz2GrotaUse move this plate from
	/// ItemTaken to ItemFinished.
	/// </summary>
	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_Talerz2GrotaUse, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	/// <summary>
	/// Runs on Verb_Talerz2GrotaTake only in ItemSpawned, the starting state named in the class
	/// attribute.
	/// </summary>
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Talerz2GrotaTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		TakeFromScene();
	}
}
