/// <summary>
/// The second guard of the arrest at the dump (he catches Alfredo); see StraznikWyBase.
/// </summary>
[AdventureItem(AdventureItemType.Straznik2Wy)]
public class Straznik2Wy : StraznikWyBase
{
	public Straznik2Wy()
		: base(AdventureItemType.Straznik2Wy, WysypiskoConsts.Objects.straznik2Wy, WysypiskoConsts.Objects.straznik2Start)
	{
	}

	public Straznik2Wy(GameBinaryReader reader)
		: base(reader, WysypiskoConsts.Objects.straznik2Wy, WysypiskoConsts.Objects.straznik2Start)
	{
	}
}
