/// <summary>
/// The prison's thirteen notices, obwieszczenie_start to obwieszczenie_end (see ObwieszczeniaBase).
/// </summary>
[AdventureItem(AdventureItemType.ObwieszczenieWiezienie)]
public class ObwieszczenieWiezienie : ObwieszczeniaBase
{
	/// <summary>
	/// Gives the base Location.Wiezienie, the first collider obwieszczenie_start, the count 13 and
	/// the two prison talk cutscenes.
	/// </summary>
	public ObwieszczenieWiezienie()
		: base(Location.Wiezienie, AdventureItemType.ObwieszczenieWiezienie, WiezienieConsts.Colliders.obwieszczenie_start, 13, WiezienieConsts.Cutscenes.epizod5_obwieszczenie_1_Wiezienie_talk_1, WiezienieConsts.Cutscenes.epizod5_obwieszczenie_1_Wiezienie_talk_2)
	{
	}

	/// <summary>
	/// Load overload; it repeats the collider, the count 13 and both cutscenes, so change both
	/// constructors together.
	/// </summary>
	public ObwieszczenieWiezienie(GameBinaryReader reader) : base(reader, WiezienieConsts.Colliders.obwieszczenie_start, 13, WiezienieConsts.Cutscenes.epizod5_obwieszczenie_1_Wiezienie_talk_1, WiezienieConsts.Cutscenes.epizod5_obwieszczenie_1_Wiezienie_talk_2) { }
}
