using UnityEngine;

/// <summary>
/// The tutorial of the first cellar (the item's own class is not here; written from the scene's
/// cutscenes): it has no graphics, its state is the tutorial's stage, saved with the game. The
/// intro's end (Verb_Tutorial1) opens stage 1, walking; tutorial1 (Verb_Tutorial2) stage 2, the
/// notebook; tutorial2 (Verb_Tutorial3) stage 3, the first item taken, which explains the bar
/// (Verb_Tutorial4); the first item put (Verb_Tutorial5) explains the hints and ends it.
/// </summary>
[AdventureItem(AdventureItemType.TutorialPiwnica1)]
public class TutorialPiwnica1 : AdventureItem
{
	public TutorialPiwnica1()
		: base(Location.PiwnicaKretesa1, AdventureItemType.TutorialPiwnica1, ObjectType.Item, AdventureItemFlags.Default)
	{
	}

	public TutorialPiwnica1(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_Tutorial1, AdventureState.ItemState1)]
	[Trigger(AdventureState.ItemState1, AdventureTrigger.Verb_Tutorial2, AdventureState.ItemState2)]
	[Trigger(AdventureState.ItemState2, AdventureTrigger.Verb_Tutorial3, AdventureState.ItemState3)]
	[Trigger(AdventureState.ItemState3, AdventureTrigger.Verb_Tutorial4, AdventureState.ItemState4)]
	[Trigger(AdventureState.ItemState4, AdventureTrigger.Verb_Tutorial5, AdventureState.ItemState5)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}
}
