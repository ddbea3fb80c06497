using UnityEngine;

/// <summary>
/// The pass (the item's own class is not here; written from the scenes' cutscenes): Kretes gets it
/// at the dump, carries it on the inventory bar and hands it to the guard at the mayor's seat, who
/// lets him in.
/// </summary>
[AdventureItem(AdventureItemType.Glejt)]
public class Glejt : AdventureItem
{
	public Glejt()
		: base(Location.Any, AdventureItemType.Glejt, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public Glejt(GameBinaryReader reader) : base(reader) { }
}
