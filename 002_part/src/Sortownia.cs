using UnityEngine;

/// <summary>
/// The door of the sorting hall at the dump (Wysypisko). Before Alfredo gives the sorting job
/// Kretes only asks him about it (sortownia_use); with the job he goes in, the first time with
/// his own comment (sortownia_enter_first_time, Verb_SortowniaFirstEnter); once the job is done
/// there is no more to sort (sortownia_no_more).
/// </summary>
[AdventureItem(AdventureItemType.Sortownia)]
public class Sortownia : AdventureItem
{
	public Sortownia()
		: base(Location.Wysypisko, AdventureItemType.Sortownia, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public Sortownia(GameBinaryReader reader) : base(reader) { }

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Wejdz(VerbEventArgs args)
	{
		if (ManagerScript.CheckItemState(AdventureItemType.E2_SortowanieTask, AdventureState.TaskInProgress))
			CutsceneScript.PlayCutsceneOnce(ManagerScript.TriggerEnabled(AdventureTrigger.Verb_SortowniaFirstEnter)
				? WysypiskoConsts.Cutscenes.sortownia_enter : WysypiskoConsts.Cutscenes.sortownia_enter_first_time);
		else if (ManagerScript.CheckItemState(AdventureItemType.E2_SortowanieTask, AdventureState.TaskFinished))
			CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.sortownia_no_more);
		else
			CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.sortownia_use);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[WysypiskoConsts.Colliders.sortowania]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
