using UnityEngine;

/// <summary>
/// The digger asleep in the prison (the character's own class is not here; written from the
/// scene's cutscenes and KopaczPracujacyBase, whose sleeping clip and snore are the prison's): Kretes
/// looks down at him and says his line (kopacz_talk1), which sets nothing.
/// </summary>
[AdventureItem(AdventureItemType.WiezienieKopacz1, AdventureState.NPCSpawned)]
public class WiezienieKopacz1 : KopaczPracujacyBase
{
	public WiezienieKopacz1()
		: base(Location.Wiezienie, AdventureItemType.WiezienieKopacz1)
	{
	}

	public WiezienieKopacz1(GameBinaryReader reader)
		: base(reader)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCSpawned)]
	public void Talk(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.kopacz_talk1);
	}

	/// <summary>
	/// His scene object is also where he lies.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location == ItemLocation)
			InitNPC(WiezienieConsts.Objects.Kopacz, WiezienieConsts.Objects.Kopacz, true);
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
