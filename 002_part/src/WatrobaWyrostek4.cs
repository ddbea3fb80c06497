/// <summary>
/// Palp 4 of the snake's liver (see WatrobaWyrostek).
/// </summary>
[AdventureItem(AdventureItemType.WatrobaWyrostek4)]
public class WatrobaWyrostek4 : WatrobaWyrostek
{
	public WatrobaWyrostek4()
		: base(AdventureItemType.WatrobaWyrostek4, WWConsts.Colliders.WatrobaMacka4, WWConsts.Cutscenes.WatrobaMacka4Touch)
	{
	}

	public WatrobaWyrostek4(GameBinaryReader reader)
		: base(reader, WWConsts.Colliders.WatrobaMacka4, WWConsts.Cutscenes.WatrobaMacka4Touch)
	{
	}
}
