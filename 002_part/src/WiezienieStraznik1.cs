/// <summary>
/// The first prison guard (see WiezienieStraznikBase).
/// </summary>
[AdventureItem(AdventureItemType.WiezienieStraznik1)]
public class WiezienieStraznik1 : WiezienieStraznikBase
{
	/// <summary>
	/// Straznik1Talk1 is passed for both of the last two base parameters; the reader constructor
	/// below repeats the same arguments, and the two must stay in step.
	/// </summary>
	public WiezienieStraznik1()
		: base(AdventureItemType.WiezienieStraznik1, WiezienieConsts.Objects.Straznik1Object, WiezienieConsts.Objects.straznik1_look, WiezienieConsts.Cutscenes.Straznik1Talk1, WiezienieConsts.Cutscenes.Straznik1Talk1)
	{
	}

	public WiezienieStraznik1(GameBinaryReader reader)
		: base(reader, WiezienieConsts.Objects.Straznik1Object, WiezienieConsts.Objects.straznik1_look, WiezienieConsts.Cutscenes.Straznik1Talk1, WiezienieConsts.Cutscenes.Straznik1Talk1)
	{
	}

	/// <summary>
	/// The body is empty: the attribute alone lets Verb_Straznik1Use move the guard from
	/// NPCStraznicyZadanieSczepienie3 to NPCStraznicyTalk2Finished.
	/// </summary>
	[Trigger(AdventureState.NPCStraznicyZadanieSczepienie3, AdventureTrigger.Verb_Straznik1Use, AdventureState.NPCStraznicyTalk2Finished)]
	public void AfterVaccinationTransition(StateEventArgs args)
	{
	}
}
