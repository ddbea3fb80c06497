/// <summary>
/// The throat's door (DrzwiPrzelykPrzejdz: into the middle right area, where it fires
/// Verb_ThroatGameFinished). Open from the episode's start; the burps keep Reksio from it until he
/// holds on to the good growths. See WazDrzwi.
/// </summary>
[AdventureItem(AdventureItemType.WazDrzwiPrzelyk)]
public class WazDrzwiPrzelyk : WazDrzwi
{
	public WazDrzwiPrzelyk()
		: base(AdventureItemType.WazDrzwiPrzelyk, WWConsts.Colliders.WazDrzwiPrzelyk, WWConsts.Cutscenes.DrzwiPrzelykPrzejdz, AdventureState.ItemSpawned)
	{
	}

	public WazDrzwiPrzelyk(GameBinaryReader reader)
		: base(reader, WWConsts.Colliders.WazDrzwiPrzelyk, WWConsts.Cutscenes.DrzwiPrzelykPrzejdz, AdventureState.ItemSpawned)
	{
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode4, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_ThroatGameFinished, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args) {}
}
