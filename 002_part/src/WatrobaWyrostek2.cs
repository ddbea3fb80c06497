/// <summary>
/// Palp 2 of the snake's liver (see WatrobaWyrostek).
/// </summary>
[AdventureItem(AdventureItemType.WatrobaWyrostek2)]
public class WatrobaWyrostek2 : WatrobaWyrostek
{
	public WatrobaWyrostek2()
		: base(AdventureItemType.WatrobaWyrostek2, WWConsts.Colliders.WatrobaMacka2, WWConsts.Cutscenes.WatrobaMacka2Touch)
	{
	}

	public WatrobaWyrostek2(GameBinaryReader reader)
		: base(reader, WWConsts.Colliders.WatrobaMacka2, WWConsts.Cutscenes.WatrobaMacka2Touch)
	{
	}
}
