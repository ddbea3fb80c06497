/// <summary>
/// The doors of the farm: door A leads to door B by the scene's door cutscene door_A_B, and back by
/// door_B_A. A click walks the hero through.
/// </summary>
[AdventureItem(AdventureItemType.DrzwiFarma, AdventureState.ItemSpawned)]
public class DrzwiFarma : DrzwiLokacji
{
	public DrzwiFarma()
		: base(Location.Farma, AdventureItemType.DrzwiFarma)
	{
	}

	public DrzwiFarma(GameBinaryReader reader) : base(reader) { }
}
