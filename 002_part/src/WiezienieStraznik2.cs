/// <summary>
/// The second prison guard (the character's own class is not here; written from the scene's
/// cutscenes). He goes through the same story as the first guard (WiezienieStraznik1, see
/// WiezienieStraznikBase) and opens the same talks; his own short answers are Straznik2Talk1 and,
/// once the screen is ready, his order to go behind it (Straznik2Talk2). The screen scene
/// (ParawanWiezienie) is his too.
/// </summary>
[AdventureItem(AdventureItemType.WiezienieStraznik2)]
public class WiezienieStraznik2 : WiezienieStraznikBase
{
	public WiezienieStraznik2()
		: base(AdventureItemType.WiezienieStraznik2, WiezienieConsts.Objects.Straznik2Object, WiezienieConsts.Objects.straznik2_start, WiezienieConsts.Cutscenes.Straznik2Talk1, WiezienieConsts.Cutscenes.Straznik2Talk2)
	{
	}

	public WiezienieStraznik2(GameBinaryReader reader)
		: base(reader, WiezienieConsts.Objects.Straznik2Object, WiezienieConsts.Objects.straznik2_start, WiezienieConsts.Cutscenes.Straznik2Talk1, WiezienieConsts.Cutscenes.Straznik2Talk2)
	{
	}

	[Trigger(AdventureState.NPCStraznicyZadanieSczepienie3, AdventureTrigger.Verb_Straznik2Use, AdventureState.NPCStraznicyTalk2Finished)]
	public void AfterVaccinationTransition(StateEventArgs args)
	{
	}
}
