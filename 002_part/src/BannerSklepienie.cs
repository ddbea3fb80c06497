using UnityEngine;

/// <summary>
/// The banner Xavier is nailing up, in three parts (the item's own class is not here; written from
/// the vault's cutscenes): Kretes asks about it (baner_ask).
/// </summary>
[AdventureItem(AdventureItemType.BannerSklepienie, AdventureState.ItemSpawned)]
public class BannerSklepienie : AdventureItem
{
	public BannerSklepienie()
		: base(Location.Sklepienie, AdventureItemType.BannerSklepienie, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public BannerSklepienie(GameBinaryReader reader) : base(reader) { }

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Zapytaj(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(SklepienieConsts.Cutscenes.baner_ask);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.ItemSpawned)]
	public void DontUseWith(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		BaseAdventureScene scene = ManagerScript.CurrentScene;
		AddGraphicsObjects(scene.Colliders[SklepienieConsts.Colliders.baner0], scene.Colliders[SklepienieConsts.Colliders.baner1], scene.Colliders[SklepienieConsts.Colliders.baner2]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
