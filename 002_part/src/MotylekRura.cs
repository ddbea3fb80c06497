using UnityEngine;

/// <summary>
/// The pipe on path L2_P that lacks its butterfly valve handle (the item's own class is not here;
/// written from the scene's cutscenes). The handle (Motylek) used on it plays motylekrura_fix,
/// which shows the handle on the pipe and fires Verb_MotylekRuraFix; anything else Reksio cannot
/// do.
/// </summary>
[AdventureItem(AdventureItemType.MotylekRura, AdventureState.ItemSpawned)]
public class MotylekRura : AdventureItem
{
	public MotylekRura()
		: base(Location.GniazdoSzczurow, AdventureItemType.MotylekRura, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public MotylekRura(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_MotylekRuraFix, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void Napraw(VerbEventArgs args)
	{
		AdventureItemType with = args.UseWith != null ? args.UseWith.Item : AdventureItemType.None;
		if (CurrentState == AdventureState.ItemSpawned && with == AdventureItemType.Motylek)
			CutsceneScript.PlayCutsceneOnce(GniazdoSzczurowConsts.Cutscenes.motylekrura_fix);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
	}

	/// <summary>
	/// The fixed valve fills the shaft from the small tank once that is full (zbiornik_napelniam);
	/// with the king holding the duck in the water he floats up with it (zbiornik_napelniam_krol).
	/// With the king in the water and no duck Reksio does not open it (zbiornik_napelniam_bez_kaczki).
	/// </summary>
	[Verb(AdventureVerb.Use, AdventureState.ItemFinished)]
	public void Napelnij(VerbEventArgs args)
	{
		AdventureState krol = ManagerScript.FindItem(AdventureItemType.KrolKretow).CurrentState;
		if (krol == AdventureState.KrolUwolniony)
			CutsceneScript.PlayCutsceneOnce(GniazdoSzczurowConsts.Cutscenes.zbiornik_napelniam_bez_kaczki);
		else if (ManagerScript.FindItem(AdventureItemType.MalyZbiornik).CurrentState != AdventureState.Zbiornik_Pelen)
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
		else
			CutsceneScript.PlayCutsceneOnce(krol == AdventureState.KrolMaKaczke ? GniazdoSzczurowConsts.Cutscenes.zbiornik_napelniam_krol : GniazdoSzczurowConsts.Cutscenes.zbiornik_napelniam);
	}

	/// <summary>
	/// The handle shows on the pipe once it is fixed, also after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider rura = ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.motylek2];
		if (rura.renderer != null)
			rura.renderer.enabled = CurrentState == AdventureState.ItemFinished;
		AddGraphicsObjects(rura);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
