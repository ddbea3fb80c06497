/// <summary>
/// The first guard of the arrest at the dump (he catches Fernando); see StraznikWyBase.
/// </summary>
[AdventureItem(AdventureItemType.Straznik1Wy)]
public class Straznik1Wy : StraznikWyBase
{
	public Straznik1Wy()
		: base(AdventureItemType.Straznik1Wy, WysypiskoConsts.Objects.straznik1Wy, WysypiskoConsts.Objects.straznik1Start)
	{
	}

	public Straznik1Wy(GameBinaryReader reader)
		: base(reader, WysypiskoConsts.Objects.straznik1Wy, WysypiskoConsts.Objects.straznik1Start)
	{
	}
}
