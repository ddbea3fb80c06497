using UnityEngine;

/// <summary>
/// A tentacle piece in the snake's middle right area (Macka1..Macka9; the items' own classes are
/// not here; written from the scene's take cutscenes). It is there from the episode's start; a
/// click plays its take (Macka1_Take + its index, which fires Verb_Macka1_Take + its index and puts
/// it on the bar: it leaves the scene). Carried, the movable tentacle it fits takes it
/// (MackiRuchome); the box's take clears the three that fit none off the bar.
/// </summary>
public abstract class Macka : PrzedmiotDoWzieciaBase
{
	/// <summary>
	/// Its place among the pieces, from 0 (Macka1).
	/// </summary>
	private readonly int index;

	// The bar button's frame (the art's numbering is not here).
	protected Macka(int index)
		: base(Location.WnetrzeWeza, AdventureItemType.Macka1 + index, new int[] { 0 }, WWConsts.Colliders.Macka1 + index)
	{
		this.index = index;
	}

	protected Macka(GameBinaryReader reader, int index)
		: base(reader, WWConsts.Colliders.Macka1 + index)
	{
		this.index = index;
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode4, AdventureState.ItemSpawned)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	/// <summary>
	/// There until taken, from the episode's start.
	/// </summary>
	protected override bool Lezy()
	{
		return CurrentState == AdventureState.ItemNotSpawnedYet || CurrentState == AdventureState.ItemSpawned;
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WWConsts.Cutscenes.Macka1_Take + index);
	}
}
