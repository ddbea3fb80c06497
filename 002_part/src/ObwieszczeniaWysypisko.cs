/// <summary>
/// The dump's six notice boards, obwieszczenie_start to obwieszczenie_end (see ObwieszczeniaBase).
/// </summary>
[AdventureItem(AdventureItemType.ObwieszczeniaWysypisko)]
public class ObwieszczeniaWysypisko : ObwieszczeniaBase
{
	/// <summary>
	/// Same argument order as the market boards: Location.Wysypisko, the first collider
	/// obwieszczenie_start, the count 6 and two talk cutscenes.
	/// </summary>
	public ObwieszczeniaWysypisko()
		: base(Location.Wysypisko, AdventureItemType.ObwieszczeniaWysypisko, WysypiskoConsts.Colliders.obwieszczenie_start, 6, WysypiskoConsts.Cutscenes.epizod5_obwieszczenie_1_Wysypisko_talk_1, WysypiskoConsts.Cutscenes.epizod5_obwieszczenie_1_Wysypisko_talk_2)
	{
	}

	/// <summary>
	/// Load overload: no location or item type, but the collider, count 6 and cutscenes must match
	/// the constructor above.
	/// </summary>
	public ObwieszczeniaWysypisko(GameBinaryReader reader) : base(reader, WysypiskoConsts.Colliders.obwieszczenie_start, 6, WysypiskoConsts.Cutscenes.epizod5_obwieszczenie_1_Wysypisko_talk_1, WysypiskoConsts.Cutscenes.epizod5_obwieszczenie_1_Wysypisko_talk_2) { }
}
