using UnityEngine;

/// <summary>
/// The camera Fernando lends Kretes before the mayor's seat (the item's own class is not here;
/// written from the cutscenes that hand it on). He gets it with the photo task
/// (Verb_E2_FotaBurmistrza_Start, with its bar button); the photo of the mayor
/// (Burmistrz_useAparat fires Verb_BurmistrzAparatUse) leaves it holding the picture, and Fernando
/// takes it back in episode 3. The mayor answers its use, so it has no handlers of its own.
/// </summary>
[AdventureItem(AdventureItemType.AparatSiedziba)]
public class AparatSiedziba : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public AparatSiedziba()
		: base(Location.PrzedSiedzibaBurmistrza, AdventureItemType.AparatSiedziba, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public AparatSiedziba(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_FotaBurmistrza_Start, AdventureState.ItemTaken)]
	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_BurmistrzAparatUse, AdventureState.ItemUsed)]
	[Trigger(AdventureState.ItemUsed, AdventureTrigger.Verb_E3_FotaBurmistrzaTask_Done, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}
}
