/// <summary>
/// The lift of room 1 of the resistance's hideout (see WindaRuchOporu).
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
}
