/// <summary>
/// The five notice boards before the mayor's seat, ObwStart to ObwEnd (see ObwieszczeniaBase).
/// </summary>
[AdventureItem(AdventureItemType.ObwieszczeniaPSB)]
public class ObwieszczeniaPSB : ObwieszczeniaBase
{
	public ObwieszczeniaPSB()
		: base(Location.PrzedSiedzibaBurmistrza, AdventureItemType.ObwieszczeniaPSB, PSBConsts.Colliders.ObwStart, 5, PSBConsts.Cutscenes.epizod5_obwieszczeniePSB_talk_1, PSBConsts.Cutscenes.epizod5_obwieszczeniePSB_talk_2)
	{
	}

	public ObwieszczeniaPSB(GameBinaryReader reader) : base(reader, PSBConsts.Colliders.ObwStart, 5, PSBConsts.Cutscenes.epizod5_obwieszczeniePSB_talk_1, PSBConsts.Cutscenes.epizod5_obwieszczeniePSB_talk_2) { }
}
