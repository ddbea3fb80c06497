/// <summary>
/// The doors of the resistance's hideout: door 0 from room 1 to door 1 of room 2, 2 to 3 (rooms 2
/// and 3), 4 to 5 (rooms 3 and 4), the stairs 6 to 7 (rooms 4 and 5), each way back. A click walks
/// Kretes through (the scene's door cutscene), but his first way into room 2 is pom2_enter_talk_1
/// (ROEnter2Pom) and his first two by the stairs into room 5 are epizod2_alfredofernando_talk_1 and
/// schody5pom_enter_talk_1 (ROEnter5Pom). In episode 5 the guard of room 2 (StraznikRO) sends him back
/// from doors 0 and 3 (epizod5_door1PomStraznik_talk_1, epizod5_door3PomStraznik_talk_1).
/// </summary>
[AdventureItem(AdventureItemType.RODrzwi, AdventureState.ItemSpawned)]
public class RODrzwi : DrzwiLokacji
{
	public RODrzwi()
		: base(Location.RuchOporu, AdventureItemType.RODrzwi)
	{
	}

	public RODrzwi(GameBinaryReader reader) : base(reader) { }

	protected override int Przejscie(int i)
	{
		if (i == 0 && ManagerScript.CurrentEpisode == Episode.Episode5)
			return RuchOporuConsts.Cutscenes.epizod5_door1PomStraznik_talk_1;
		if (i == 3 && ManagerScript.CurrentEpisode == Episode.Episode5)
			return RuchOporuConsts.Cutscenes.epizod5_door3PomStraznik_talk_1;
		if (i == 0 && ManagerScript.CheckItemState(AdventureItemType.ROEnter2Pom, AdventureState.ItemSpawned))
			return RuchOporuConsts.Cutscenes.pom2_enter_talk_1;
		if (i == 6 && ManagerScript.CheckItemState(AdventureItemType.ROEnter5Pom, AdventureState.ItemSpawned))
			return RuchOporuConsts.Cutscenes.epizod2_alfredofernando_talk_1;
		if (i == 6 && ManagerScript.CheckItemState(AdventureItemType.ROEnter5Pom, AdventureState.RO5Pom_FirstEnterDone))
			return RuchOporuConsts.Cutscenes.schody5pom_enter_talk_1;
		return base.Przejscie(i);
	}
}
