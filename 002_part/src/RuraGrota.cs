/// <summary>
/// The pipe in the snake's cave, loaded onto the elephant (see LadunekSloniaGrota).
/// </summary>
[AdventureItem(AdventureItemType.RuraGrota, AdventureState.ItemSpawned)]
public class RuraGrota : LadunekSloniaGrota
{
	public RuraGrota()
		: base(AdventureItemType.RuraGrota, GrotaWezaConsts.Colliders.rura, GrotaWezaConsts.Cutscenes.rura_take, GrotaWezaConsts.Objects.ruraSlon, GrotaWezaConsts.Objects.blokerRury)
	{
	}

	/// <summary>
	/// Restores a saved pipe from reader; it must pass the same collider, cutscene and objects as
	/// the constructor above, blokerRury included.
	/// </summary>
	public RuraGrota(GameBinaryReader reader)
		: base(reader, GrotaWezaConsts.Colliders.rura, GrotaWezaConsts.Cutscenes.rura_take, GrotaWezaConsts.Objects.ruraSlon, GrotaWezaConsts.Objects.blokerRury)
	{
	}

	/// <summary>
	/// The body is empty: the attribute alone lets Verb_RuraGrotaUse move the pipe from ItemTaken
	/// to ItemFinished.
	/// </summary>
	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_RuraGrotaUse, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	/// <summary>
	/// Runs on Verb_RuraGrotaTake only in ItemSpawned, the starting state set by the class
	/// attribute.
	/// </summary>
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_RuraGrotaTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		TakeFromScene();
	}
}
