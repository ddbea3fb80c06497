using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The elephant in the snake's cave that Reksio loads with barrels and junk. Each load cutscene
/// calls elemIncrement; the count is the elephant's state (ItemState1 for one thing loaded, and so
/// on up to ItemState10), which Manuel's reply after a barrel is chosen by. It is clicked through
/// its body and the washing machine's and bowl's places (the hints point at them as its second and
/// third part). The broom is the last load: it ends the task and the snake swallows the elephant
/// (Verb_SlonGrotaUse).
/// </summary>
[AdventureItem(AdventureItemType.SlonGrota, AdventureState.ItemSpawned)]
public class SlonGrota : AdventureItem
{
	/// <summary>
	/// What goes onto the elephant and the cutscene that loads it.
	/// </summary>
	private static readonly Dictionary<AdventureItemType, int> loads = new Dictionary<AdventureItemType, int> {
		{ AdventureItemType.Beczka1Grota, GrotaWezaConsts.Cutscenes.beczka1_put },
		{ AdventureItemType.Beczka2Grota, GrotaWezaConsts.Cutscenes.beczka2_put },
		{ AdventureItemType.BeczkaWisoka, GrotaWezaConsts.Cutscenes.beczka3_put },
		{ AdventureItemType.BeczkaZsyp, GrotaWezaConsts.Cutscenes.beczka4_put },
		{ AdventureItemType.PralkaZsyp, GrotaWezaConsts.Cutscenes.pralka_put },
		{ AdventureItemType.MiskaZsyp, GrotaWezaConsts.Cutscenes.miska_put },
		{ AdventureItemType.Sedes1Zsyp, GrotaWezaConsts.Cutscenes.sedes1_put },
		{ AdventureItemType.Sedes2Zsyp, GrotaWezaConsts.Cutscenes.sedes2_put },
		{ AdventureItemType.Narta1Zsyp, GrotaWezaConsts.Cutscenes.narta1_put },
		{ AdventureItemType.Narta2Zsyp, GrotaWezaConsts.Cutscenes.narta2_put },
		{ AdventureItemType.Talerz1Grota, GrotaWezaConsts.Cutscenes.talerz1_put },
		{ AdventureItemType.Talerz2Grota, GrotaWezaConsts.Cutscenes.talerz2_put },
		{ AdventureItemType.RuraGrota, GrotaWezaConsts.Cutscenes.rura_put },
		{ AdventureItemType.MiotlaGrota, GrotaWezaConsts.Cutscenes.miotla_put },
	};

	/// <summary>
	/// Things loaded so far.
	/// </summary>
	private int elem;

	public SlonGrota()
		: base(Location.GrotaWeza, AdventureItemType.SlonGrota, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public SlonGrota(GameBinaryReader reader)
		: base(reader)
	{
		elem = reader.ReadInt32();
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
		writer.Write(elem);
	}

	public void elemIncrement()
	{
		elem++;
		SetState(AdventureState.ItemState1 + (Mathf.Min(elem, 10) - 1));
	}

	[Trigger(AdventureState.Any, AdventureTrigger.Verb_SlonGrotaUse, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	/// <summary>
	/// Reksio will not put on what does not go there; Manuel does not let him load before Kogut has
	/// given the task, nor the broom before everything else is on.
	/// </summary>
	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void Zaladuj(VerbEventArgs args)
	{
		int cutscene;
		AdventureItemType with = args.UseWith != null ? args.UseWith.Item : AdventureItemType.None;
		if (CurrentState == AdventureState.ItemFinished || !loads.TryGetValue(with, out cutscene))
			CutsceneScript.PlayCutsceneOnce(GrotaWezaConsts.Cutscenes.bad_elephant_reksio);
		else if (!ManagerScript.CheckItemState(AdventureItemType.E4_ElephantTask, AdventureState.TaskInProgress)
			|| (with == AdventureItemType.MiotlaGrota && elem < loads.Count - 1))
			CutsceneScript.PlayCutsceneOnce(GrotaWezaConsts.Cutscenes.bad_elephant_manuel);
		else
			CutsceneScript.PlayCutsceneOnce(cutscene);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		BaseAdventureScene scene = ManagerScript.CurrentScene;
		AddGraphicsObjects(scene.Colliders[GrotaWezaConsts.Colliders.slon],
			scene.Colliders[GrotaWezaConsts.Colliders.pralka], scene.Colliders[GrotaWezaConsts.Colliders.miska]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
