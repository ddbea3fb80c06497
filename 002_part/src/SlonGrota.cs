using UnityEngine;

/// <summary>
/// The elephant in the snake's cave that Reksio loads with barrels and junk. Each load cutscene
/// calls elemIncrement; the count is the elephant's state (ItemState1 for one thing loaded, and so
/// on up to ItemState10), which Manuel's reply after a barrel is chosen by.
/// </summary>
[AdventureItem(AdventureItemType.SlonGrota, AdventureState.ItemSpawned)]
public class SlonGrota : AdventureItem
{
	/// <summary>
	/// Things loaded so far.
	/// </summary>
	private int elem;

	public SlonGrota()
		: base(Location.GrotaWeza, AdventureItemType.SlonGrota, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public SlonGrota(GameBinaryReader reader)
		: base(reader)
	{
		elem = reader.ReadInt32();
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
		writer.Write(elem);
	}

	public void elemIncrement()
	{
		elem++;
		SetState(AdventureState.ItemState1 + (Mathf.Min(elem, 10) - 1));
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
