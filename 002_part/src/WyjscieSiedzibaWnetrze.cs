using UnityEngine;

/// <summary>
/// The way out of the mayor's office in episode 2 (the item's own class is not here; written from
/// the office's cutscenes). Once the mayor is photographed (the photo task done) Kretes takes his
/// leave (wyjscie_e2), which ends the audience and the episode; before that he has no reason to go.
/// </summary>
[AdventureItem(AdventureItemType.WyjscieSiedzibaWnetrze)]
public class WyjscieSiedzibaWnetrze : AdventureItem
{
	public WyjscieSiedzibaWnetrze()
		: base(Location.SiedzibaBurmistrza, AdventureItemType.WyjscieSiedzibaWnetrze, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public WyjscieSiedzibaWnetrze(GameBinaryReader reader) : base(reader) { }

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Wyjdz(VerbEventArgs args)
	{
		if (ManagerScript.CurrentEpisode == Episode.Episode2 && ManagerScript.CheckItemState(AdventureItemType.E2_FotaBurmistrza, AdventureState.TaskFinished))
			CutsceneScript.PlayCutsceneOnce(SiedzibaConsts.Cutscenes.wyjscie_e2);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[SiedzibaConsts.Colliders.wyjscie]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
