/// <summary>
/// The market's seven notice boards, obwieszczenie1 to obwieszczenie7 (see ObwieszczeniaBase).
/// </summary>
[AdventureItem(AdventureItemType.Obwieszczenia)]
public class Obwieszczenia : ObwieszczeniaBase
{
	/// <summary>
	/// Gives the base Location.Rynek, the first collider, the count 7 and the two talk cutscenes.
	/// </summary>
	public Obwieszczenia()
		: base(Location.Rynek, AdventureItemType.Obwieszczenia, RynekConsts.Colliders.obwieszczenia_start, 7, RynekConsts.Cutscenes.epizod5_obwieszczenieRynek_talk_1, RynekConsts.Cutscenes.epizod5_obwieszczenieRynek_talk_2)
	{
	}

	/// <summary>
	/// The reader overload passes no location or item type, but repeats the collider, count and
	/// cutscenes, so edit both together.
	/// </summary>
	public Obwieszczenia(GameBinaryReader reader) : base(reader, RynekConsts.Colliders.obwieszczenia_start, 7, RynekConsts.Cutscenes.epizod5_obwieszczenieRynek_talk_1, RynekConsts.Cutscenes.epizod5_obwieszczenieRynek_talk_2) { }
}
