/// <summary>
/// The lift of room 1 of the resistance's hideout (see WindaRuchOporu). Its ride is Kretes's second
/// or third arrival in room 5 (ROEnter5Pom) where one is due: winda5pom_enter_talk_1, _2.
/// </summary>
[AdventureItem(AdventureItemType.ROWinda1Pom)]
public class ROWinda1Pom : WindaRuchOporu
{
	public ROWinda1Pom()
		: base(AdventureItemType.ROWinda1Pom, RuchOporuConsts.Objects.Winda1PomLDrzwi, RuchOporuConsts.Objects.Winda1PomRDrzwi, RuchOporuConsts.Colliders.Winda1Pom,
			RuchOporuConsts.Cutscenes.epizod2_winda1Pom_talk_1, RuchOporuConsts.Cutscenes.winda1Pom_use_1)
	{
	}

	public ROWinda1Pom(GameBinaryReader reader)
		: base(reader, RuchOporuConsts.Objects.Winda1PomLDrzwi, RuchOporuConsts.Objects.Winda1PomRDrzwi, RuchOporuConsts.Colliders.Winda1Pom,
			RuchOporuConsts.Cutscenes.epizod2_winda1Pom_talk_1, RuchOporuConsts.Cutscenes.winda1Pom_use_1)
	{
	}

	protected override int Jazda(int jazda)
	{
		if (ManagerScript.CheckItemState(AdventureItemType.ROEnter5Pom, AdventureState.RO5Pom_FirstEnterDone))
			return RuchOporuConsts.Cutscenes.winda5pom_enter_talk_1;
		if (ManagerScript.CheckItemState(AdventureItemType.ROEnter5Pom, AdventureState.RO5Pom_SecondEnterDone))
			return RuchOporuConsts.Cutscenes.winda5pom_enter_talk_2;
		return jazda;
	}
}
