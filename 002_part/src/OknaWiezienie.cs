using UnityEngine;

/// <summary>
/// The ten barred windows of the prison (the item's own class is not here; written from the
/// scene's cutscenes), talked to from below. In episode 2 Kretes calls up to them (OknaTalk1, then
/// OknaTalk2). In episode 3 he calls (epizod3_oknaWiezienie_talk_1, talk_2 once Reksio is found)
/// and throws the stone at the window he chose (epizod3_okno1..10); Alfredo and Fernando sit
/// behind window 6, where he talks to them again once Reksio is found. In episode 5 he talks to
/// them (epizod5_oknoAlfredoFernandoWiezienie_talk_1, 2, then 3).
/// </summary>
[AdventureItem(AdventureItemType.OknaWiezienie)]
public class OknaWiezienie : AdventureItem
{
	public OknaWiezienie()
		: base(Location.Wiezienie, AdventureItemType.OknaWiezienie, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public OknaWiezienie(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_OknaTalk1, AdventureState.ItemOknaWiezienieTalk1Finished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	// The window (1 to 10) whose collider was clicked.
	private int Okno(VerbEventArgs args)
	{
		ObserverCollider[] colliders = ManagerScript.CurrentScene.Colliders;
		for (int k = 1; k <= 10; k++)
			if (args.Source != null && colliders[WiezienieConsts.Colliders.Okno1 + k - 1] == args.Source)
				return k;
		return 0;
	}

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Rozmawiaj(VerbEventArgs args)
	{
		bool reksio = ManagerScript.TriggerEnabled(AdventureTrigger.Verb_ReksioWiezienieOdnaleziony);
		if (ManagerScript.CurrentEpisode == Episode.Episode3)
		{
			if (reksio && Okno(args) == 6)
				CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.epizod3_oknoAlfredoFernandoWiezienie_talk_2);
			else
				CutsceneScript.PlayCutsceneOnce(reksio ? WiezienieConsts.Cutscenes.epizod3_oknaWiezienie_talk_2 : WiezienieConsts.Cutscenes.epizod3_oknaWiezienie_talk_1);
		}
		else if (ManagerScript.CurrentEpisode == Episode.Episode5)
		{
			if (!ManagerScript.TriggerEnabled(AdventureTrigger.Verb_E5_AlfFerTalk1))
				CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.epizod5_oknoAlfredoFernandoWiezienie_talk_1);
			else if (ManagerScript.CheckItemState(AdventureItemType.E6_UwolnicKrolaTask, AdventureState.ItemNotSpawnedYet))
				CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.epizod5_oknoAlfredoFernandoWiezienie_talk_2);
			else
				CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.epizod5_oknoAlfredoFernandoWiezienie_talk_3);
		}
		else
			CutsceneScript.PlayCutsceneOnce(CurrentState == AdventureState.ItemOknaWiezienieTalk1Finished ? WiezienieConsts.Cutscenes.OknaTalk2 : WiezienieConsts.Cutscenes.OknaTalk1);
	}

	/// <summary>
	/// Only the stone, and only at a window, in episode 3.
	/// </summary>
	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void Rzuc(VerbEventArgs args)
	{
		int okno = Okno(args);
		if (ManagerScript.CurrentEpisode == Episode.Episode3 && okno > 0 && args.UseWith != null && args.UseWith.Item == AdventureItemType.Kamien)
			CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.epizod3_okno1Wiezienie_talk_1 + okno - 1);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider[] okna = new ObserverCollider[10];
		System.Array.Copy(ManagerScript.CurrentScene.Colliders, WiezienieConsts.Colliders.Okno1, okna, 0, okna.Length);
		AddGraphicsObjects(okna);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
