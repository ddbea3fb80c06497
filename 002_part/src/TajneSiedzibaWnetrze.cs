using UnityEngine;

/// <summary>
/// The secret passage of the mayor's office (the item's own class is not here; written from the
/// office's cutscenes). In episode 5 Kretes comes in through it (wstep_e5) and leaves through it
/// back to the square before the seat (wyjscie_e5); in other episodes it is not his way.
/// </summary>
[AdventureItem(AdventureItemType.TajneSiedzibaWnetrze)]
public class TajneSiedzibaWnetrze : AdventureItem
{
	public TajneSiedzibaWnetrze()
		: base(Location.SiedzibaBurmistrza, AdventureItemType.TajneSiedzibaWnetrze, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public TajneSiedzibaWnetrze(GameBinaryReader reader) : base(reader) { }

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Wyjdz(VerbEventArgs args)
	{
		if (ManagerScript.CurrentEpisode == Episode.Episode5)
			CutsceneScript.PlayCutsceneOnce(SiedzibaConsts.Cutscenes.wyjscie_e5);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[SiedzibaConsts.Colliders.tajne]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
