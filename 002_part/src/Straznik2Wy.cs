using UnityEngine;

/// <summary>
/// The second guard of the arrest at the dump (he catches Alfredo) in episode 3, once the stone was
/// used at the prison (WysypiskoScript.AresztowanieRuchuOporu; its Initialize makes the object). The
/// item's own class is not here; written from the arrest cutscene (WysypiskoScript.3.cs), which
/// only walks and animates him.
/// </summary>
[AdventureItem(AdventureItemType.Straznik2Wy)]
public class Straznik2Wy : StraznikBase
{
	public Straznik2Wy()
		: base(Location.Wysypisko, AdventureItemType.Straznik2Wy)
	{
	}

	public Straznik2Wy(GameBinaryReader reader)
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
			InitNPC(WysypiskoConsts.Objects.straznik2Wy, WysypiskoConsts.Objects.straznik2Start, 0);
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
