/// <summary>
/// The lift of room 5 of the resistance's hideout (see WindaRuchOporu).
/// </summary>
[AdventureItem(AdventureItemType.ROWinda5Pom)]
public class ROWinda5Pom : WindaRuchOporu
{
	/// <summary>
	/// Builds a fresh lift by passing its item type, the left and right door objects, the collider
	/// and the talk and use cutscenes to the base constructor.
	/// </summary>
	public ROWinda5Pom()
		: base(AdventureItemType.ROWinda5Pom, RuchOporuConsts.Objects.Winda5PomLDrzwi, RuchOporuConsts.Objects.Winda5PomRDrzwi, RuchOporuConsts.Colliders.Winda5Pom,
			RuchOporuConsts.Cutscenes.epizod2_winda5Pom_talk_1, RuchOporuConsts.Cutscenes.winda5Pom_use_1)
	{
	}

	/// <summary>
	/// Hands the reader to the base in place of the item type, with the same scene constants as the
	/// other constructor; both lists must stay in step.
	/// </summary>
	public ROWinda5Pom(GameBinaryReader reader)
		: base(reader, RuchOporuConsts.Objects.Winda5PomLDrzwi, RuchOporuConsts.Objects.Winda5PomRDrzwi, RuchOporuConsts.Colliders.Winda5Pom,
			RuchOporuConsts.Cutscenes.epizod2_winda5Pom_talk_1, RuchOporuConsts.Cutscenes.winda5Pom_use_1)
	{
	}
}
