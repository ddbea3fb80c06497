/// <summary>
/// A task of the notebook's list with no saved state beyond the base task and nothing to do in a
/// location. No spoken task line was recorded past task_29, so the note plays none (-1).
/// </summary>
public abstract class NotatnikTaskBase : AdventureTask
{
	protected NotatnikTaskBase(AdventureItemType item)
		: base(-1, 3, item)
	{
	}

	protected NotatnikTaskBase(GameBinaryReader reader)
		: base(reader)
	{
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		// Scene references are dropped on leaving a location.
		ManagerScript = null;
		CutsceneScript = null;
	}
}
