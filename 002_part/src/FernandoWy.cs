using UnityEngine;

/// <summary>
/// Fernando at the dump, arrested there with Alfredo in episode 3, once the stone was
/// used at the prison (WysypiskoScript.AresztowanieRuchuOporu; its Initialize makes the object). The
/// item's own class is not here; written from the arrest cutscene (WysypiskoScript.ArrestAndNotices.cs), which
/// only walks and animates him.
/// </summary>
[AdventureItem(AdventureItemType.FernandoWy)]
public class FernandoWy : FernandoBase
{
	public FernandoWy()
		: base(Location.Wysypisko, AdventureItemType.FernandoWy)
	{
	}

	public FernandoWy(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location == ItemLocation && ((WysypiskoScript)ManagerScript.CurrentScene).AresztowanieRuchuOporu)
			InitNPC(WysypiskoConsts.Objects.fernandoWy, WysypiskoConsts.Objects.fernandoStart, 0);
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
