/// <summary>
/// A guard of the arrest at the dump in episode 3 (Straznik1Wy, Straznik2Wy), once the stone was
/// used at the prison (WysypiskoScript.AresztowanieRuchuOporu; its Initialize makes the object). The
/// items' own classes are not here; written from the arrest cutscene (WysypiskoScript.ArrestAndNotices.cs), which
/// only walks and animates them.
/// </summary>
public abstract class StraznikWyBase : StraznikBase
{
	/// <summary>
	/// His object and start point (WysypiskoConsts.Objects).
	/// </summary>
	private readonly int straznikObject;
	private readonly int straznikStart;

	protected StraznikWyBase(AdventureItemType item, int straznikObject, int straznikStart)
		: base(Location.Wysypisko, item)
	{
		this.straznikObject = straznikObject;
		this.straznikStart = straznikStart;
	}

	protected StraznikWyBase(GameBinaryReader reader, int straznikObject, int straznikStart)
		: base(reader)
	{
		this.straznikObject = straznikObject;
		this.straznikStart = straznikStart;
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location == ItemLocation && ((WysypiskoScript)ManagerScript.CurrentScene).AresztowanieRuchuOporu)
			InitNPC(straznikObject, straznikStart, 0);
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
