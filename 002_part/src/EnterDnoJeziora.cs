using UnityEngine;

/// <summary>
/// Kretes's entry into the lake bed (the item's own class is not here; written from the scene's
/// cutscenes): it has no graphics, its state, saved with the game, says whether he has been there.
/// The first entry walks him in in the dark and has him say the lake's first line
/// (epizod5_kretes_enter_1); later ones fade in and walk him in (epizod5_kretes_enter_2).
/// </summary>
[AdventureItem(AdventureItemType.EnterDnoJeziora)]
public class EnterDnoJeziora : AdventureItem
{
	public EnterDnoJeziora()
		: base(Location.DnoJeziora, AdventureItemType.EnterDnoJeziora, ObjectType.Item, AdventureItemFlags.Default)
	{
	}

	public EnterDnoJeziora(GameBinaryReader reader) : base(reader) { }

	/// <summary>
	/// The entry cutscene of this entry.
	/// </summary>
	public int Wejscie()
	{
		if (CurrentState == AdventureState.KretesEnter)
			return DnoJezioraConsts.Cutscenes.epizod5_kretes_enter_2;
		SetState(AdventureState.KretesEnter);
		return DnoJezioraConsts.Cutscenes.epizod5_kretes_enter_1;
	}
}
