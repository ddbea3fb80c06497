using UnityEngine;

/// <summary>
/// The mower on the lake bed (the character's own class is not here; written from the scene's
/// cutscenes): talked to, he and Kretes exchange their lines (epizod5_kosiarz_talk_1); nothing
/// can be given to him (the no-can-do).
/// </summary>
[AdventureItem(AdventureItemType.DJKosiarz, AdventureState.NPCSpawned)]
public class DJKosiarz : KosiarzBase
{
	public DJKosiarz()
		: base(Location.DnoJeziora, AdventureItemType.DJKosiarz)
	{
	}

	public DJKosiarz(GameBinaryReader reader) : base(reader) { }

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Talk(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(DnoJezioraConsts.Cutscenes.epizod5_kosiarz_talk_1);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location == ItemLocation)
			InitNPC(DnoJezioraConsts.Objects.KosiarzObject, DnoJezioraConsts.Objects.KosiarzStartPos);
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
