/// <summary>
/// Palp 1 of the snake's liver (see WatrobaWyrostek).
/// </summary>
[AdventureItem(AdventureItemType.WatrobaWyrostek1)]
public class WatrobaWyrostek1 : WatrobaWyrostek
{
	public WatrobaWyrostek1()
		: base(AdventureItemType.WatrobaWyrostek1, WWConsts.Colliders.WatrobaMacka1, WWConsts.Cutscenes.WatrobaMacka1Touch)
	{
	}

	public WatrobaWyrostek1(GameBinaryReader reader)
		: base(reader, WWConsts.Colliders.WatrobaMacka1, WWConsts.Cutscenes.WatrobaMacka1Touch)
	{
	}
}
