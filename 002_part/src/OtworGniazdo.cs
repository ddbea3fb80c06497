using UnityEngine;

/// <summary>
/// The hole on path L2_L through which the water carries the freed king out of the rats' nest (the
/// item's own class is not here; written from the scene's cutscenes). Once the king swims
/// (KrolPlywa) Reksio follows him through it: krol_na_wolnosci, which takes the game on to the
/// episode's next scene. Before that it is a way Reksio cannot take.
/// </summary>
[AdventureItem(AdventureItemType.OtworGniazdo, AdventureState.ItemSpawned)]
public class OtworGniazdo : AdventureItem
{
	public OtworGniazdo()
		: base(Location.GniazdoSzczurow, AdventureItemType.OtworGniazdo, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
		HintGizmo = AdventureManager.HintDoors;
	}

	public OtworGniazdo(GameBinaryReader reader) : base(reader) { }

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Wyjdz(VerbEventArgs args)
	{
		BaseAdventureItem krol = ManagerScript.FindItem(AdventureItemType.KrolKretow);
		if (krol != null && krol.CurrentState == AdventureState.KrolPlywa)
			CutsceneScript.PlayCutsceneOnce(GniazdoSzczurowConsts.Cutscenes.krol_na_wolnosci);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.otwor]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
