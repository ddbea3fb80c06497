/// <summary>
/// The broom in the snake's cave, loaded onto the elephant (see LadunekSloniaGrota).
/// </summary>
[AdventureItem(AdventureItemType.MiotlaGrota, AdventureState.ItemSpawned)]
public class MiotlaGrota : LadunekSloniaGrota
{
	/// <summary>
	/// New-item constructor: passes only the collider, take cutscene and elephant object, no
	/// blocker, so it takes a shorter base overload than the barrels.
	/// </summary>
	public MiotlaGrota()
		: base(AdventureItemType.MiotlaGrota, GrotaWezaConsts.Colliders.miotla, GrotaWezaConsts.Cutscenes.miotla_take, GrotaWezaConsts.Objects.miotlaSlon)
	{
	}

	/// <summary>
	/// Load constructor with the same three scene ids; keep it in step with the one above.
	/// </summary>
	public MiotlaGrota(GameBinaryReader reader)
		: base(reader, GrotaWezaConsts.Colliders.miotla, GrotaWezaConsts.Cutscenes.miotla_take, GrotaWezaConsts.Objects.miotlaSlon)
	{
	}

	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_MiotlaGrotaUse, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_MiotlaGrotaTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		// Called when the Take trigger moves the broom from ItemSpawned to ItemTaken.
		TakeFromScene();
	}
}
