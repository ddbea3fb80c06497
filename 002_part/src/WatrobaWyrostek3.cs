/// <summary>
/// Palp 3 of the snake's liver (see WatrobaWyrostek).
/// </summary>
[AdventureItem(AdventureItemType.WatrobaWyrostek3)]
public class WatrobaWyrostek3 : WatrobaWyrostek
{
	public WatrobaWyrostek3()
		: base(AdventureItemType.WatrobaWyrostek3, WWConsts.Colliders.WatrobaMacka3, WWConsts.Cutscenes.WatrobaMacka3Touch)
	{
	}

	public WatrobaWyrostek3(GameBinaryReader reader)
		: base(reader, WWConsts.Colliders.WatrobaMacka3, WWConsts.Cutscenes.WatrobaMacka3Touch)
	{
	}
}
