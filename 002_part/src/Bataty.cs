using UnityEngine;

/// <summary>
/// The sweet potatoes Kretes digs up at the farm and sells to Ramon at the market. The inventory
/// button shows how many he carries: UIFrames is the button's frame, then the number's pair (the
/// gameui.liczby event, frame IleBatatow - 1).
/// </summary>
[AdventureItem(AdventureItemType.Bataty)]
public class Bataty : AdventureItem
{
	public int IleBatatow;

	public Bataty()
		: base(Location.Farma, AdventureItemType.Bataty, ObjectType.Item, AdventureItemFlags.CanHighlight,
			new int[] { 0, AnimationEvents.Global.gameui.liczby, 0 })
	{
	}

	public Bataty(GameBinaryReader reader)
		: base(reader)
	{
		IleBatatow = reader.ReadInt32();
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
		writer.Write(IleBatatow);
	}
}
