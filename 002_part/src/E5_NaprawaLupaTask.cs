using UnityEngine;

/// <summary>
/// Task of the notebook's list that no event of the game starts: it stays not spawned and is not
/// listed. No spoken task line was recorded past task_29, so the note plays none (-1).
/// </summary>
[AdventureItem(AdventureItemType.E5_NaprawaLupaTask)]
public class E5_NaprawaLupaTask : AdventureTask
{
	public E5_NaprawaLupaTask()
		: base(-1, 3, AdventureItemType.E5_NaprawaLupaTask)
	{
	}

	public E5_NaprawaLupaTask(GameBinaryReader reader)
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
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		// Scene references are dropped on leaving a location.
		ManagerScript = null;
		CutsceneScript = null;
	}
}
