using UnityEngine;

/// <summary>
/// The mole king, caged in the rats' nest. The cage starts at the top (path L5) and is lowered one
/// floor by each Verb_KrolKretowZjazd (the cog-wheel cutscenes) until Verb_KrolKretowZjechal; he is
/// cut free, given the duck and swims out. Using him plays the talk for the floor he is on; the
/// first talk is the long conversation with Reksio (its end fires Verb_Use, which sets Rozmowa).
/// </summary>
[AdventureItem(AdventureItemType.KrolKretow, AdventureState.NPCSpawned)]
public class KrolKretow : AdventureNPC
{
	/// <summary>
	/// Set once the conversation with Reksio was heard; the conversation cutscene then aborts.
	/// </summary>
	private bool rozmowa;

	public KrolKretow()
		: base(Location.GniazdoSzczurow, AdventureItemType.KrolKretow, ObjectType.NPC, NPCFlags.HasAnimations | NPCFlags.Clickable)
	{
	}

	public KrolKretow(GameBinaryReader reader)
		: base(reader)
	{
		rozmowa = reader.ReadBoolean();
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
		writer.Write(rozmowa);
	}

	/// <summary>
	/// Read by name by the conversation cutscene (ConditionalGroupCutscene).
	/// </summary>
	public bool Rozmowa
	{
		get { return rozmowa; }
	}

	[Trigger(AdventureState.NPCSpawned, AdventureTrigger.Verb_KrolKretowZjazd, AdventureState.Krol_1pietro)]
	[Trigger(AdventureState.Krol_1pietro, AdventureTrigger.Verb_KrolKretowZjazd, AdventureState.Krol_2pietro)]
	[Trigger(AdventureState.Krol_2pietro, AdventureTrigger.Verb_KrolKretowZjazd, AdventureState.Krol_3pietro)]
	[Trigger(AdventureState.Krol_3pietro, AdventureTrigger.Verb_KrolKretowZjechal, AdventureState.KrolZjechal)]
	[Trigger(AdventureState.KrolZjechal, AdventureTrigger.Verb_KrolKretowUwolniony, AdventureState.KrolUwolniony)]
	[Trigger(AdventureState.KrolUwolniony, AdventureTrigger.Verb_KrolKretowZKaczka, AdventureState.KrolMaKaczke)]
	[Trigger(AdventureState.KrolMaKaczke, AdventureTrigger.Verb_KrolPlywa, AdventureState.KrolPlywa)]
	public void KrolTransitions(StateEventArgs args)
	{
	}

	/// <summary>
	/// The conversation ends with Verb_Use; the king stays where he is.
	/// </summary>
	[Trigger(AdventureState.NPCSpawned, AdventureTrigger.Verb_Use, AdventureState.NPCSpawned)]
	public void RozmowaSkonczona(StateEventArgs args)
	{
		rozmowa = true;
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCSpawned)]
	public void Gada1(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(rozmowa ? GniazdoSzczurowConsts.Cutscenes.krol_gada1 : GniazdoSzczurowConsts.Cutscenes.rozmowa_krola_reksia);
	}

	[Verb(AdventureVerb.Use, AdventureState.Krol_1pietro)]
	public void Gada2(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GniazdoSzczurowConsts.Cutscenes.krol_gada2);
	}

	[Verb(AdventureVerb.Use, AdventureState.Krol_2pietro)]
	public void Gada3(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GniazdoSzczurowConsts.Cutscenes.krol_gada3);
	}

	[Verb(AdventureVerb.Use, AdventureState.Krol_3pietro)]
	[Verb(AdventureVerb.Use, AdventureState.KrolZjechal)]
	public void Gada4(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GniazdoSzczurowConsts.Cutscenes.krol_gada4);
	}

	/// <summary>
	/// Down at the hole in his cage: the scissors cut him free (uwalniam_krola); anything else is only
	/// tried (uwalniam_krola_proba).
	/// </summary>
	[Verb(AdventureVerb.UseWith, AdventureState.KrolZjechal)]
	public void Uwolnij(VerbEventArgs args)
	{
		if (args.UseWith != null && args.UseWith.Item == AdventureItemType.Nozyczki)
			CutsceneScript.PlayCutsceneOnce(GniazdoSzczurowConsts.Cutscenes.uwalniam_krola);
		else
			CutsceneScript.PlayCutsceneOnce(GniazdoSzczurowConsts.Cutscenes.uwalniam_krola_proba);
	}

	/// <summary>
	/// Freed in the water: he takes the pumped-up duck (daje_kaczke) and turns down the duck that is
	/// not (odrzuca_kaczke).
	/// </summary>
	[Verb(AdventureVerb.UseWith, AdventureState.KrolUwolniony)]
	public void DajKaczke(VerbEventArgs args)
	{
		if (args.UseWith == null || args.UseWith.Item != AdventureItemType.Kaczka)
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
		else if (args.UseWith.CurrentState == AdventureState.KaczkaNapompowana)
			CutsceneScript.PlayCutsceneOnce(GniazdoSzczurowConsts.Cutscenes.daje_kaczke);
		else
			CutsceneScript.PlayCutsceneOnce(GniazdoSzczurowConsts.Cutscenes.odrzuca_kaczke);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location == ItemLocation)
			InitNPC();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}

	/// <summary>
	/// The scene keeps the king in slot KrolObject; he is made at krolStart only the first time.
	/// </summary>
	private void InitNPC()
	{
		GameObject go = ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.KrolObject];
		if (go == null)
		{
			go = ManagerScript.InstantiateNPC(Item, GniazdoSzczurowConsts.Objects.krolStart);
			ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.KrolObject] = go;
		}
		InitComponents(go);
		if (HasAnimations && NPCAnimation[KrolAnimations.SmeciStoi] != null)
		{
			NPCAnimation[KrolAnimations.SmeciStoi].wrapMode = WrapMode.Loop;
			NPCAnimation.Play(KrolAnimations.SmeciStoi);
		}
		AttachObject();
		EnableIdle = HasIdleBehaviour;
	}
}
