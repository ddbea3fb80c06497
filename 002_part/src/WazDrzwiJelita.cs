/// <summary>
/// The intestines' door in the acid chamber: open once the liver game is solved
/// (Verb_LiverGameFinished; the hint that follows the liver's points at it). DrzwiJelitaPrzejdz
/// fires Verb_WazDrzwiUse and takes Reksio down to the bottom left area. See WazDrzwi.
/// </summary>
[AdventureItem(AdventureItemType.WazDrzwiJelita)]
public class WazDrzwiJelita : WazDrzwi
{
	public WazDrzwiJelita()
		: base(AdventureItemType.WazDrzwiJelita, WWConsts.Colliders.WazDrzwiJelita, WWConsts.Cutscenes.DrzwiJelitaPrzejdz, AdventureState.DoorOpened)
	{
	}

	public WazDrzwiJelita(GameBinaryReader reader)
		: base(reader, WWConsts.Colliders.WazDrzwiJelita, WWConsts.Cutscenes.DrzwiJelitaPrzejdz, AdventureState.DoorOpened)
	{
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode4, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_LiverGameFinished, AdventureState.DoorOpened)]
	[Trigger(AdventureState.DoorOpened, AdventureTrigger.Verb_WazDrzwiUse, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args) {}
}
