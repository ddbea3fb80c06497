using UnityEngine;

/// <summary>
/// The machine in room 4 of the resistance's hideout. Its use cutscene walks Kretes to it and
/// calls ShowPulpit by name: the machine's panel (MaszynaScript) gets its eye and pudding frames
/// and pops up over the scene for the lever puzzle.
/// </summary>
[AdventureItem(AdventureItemType.ROMaszyna4Pom)]
public class ROMaszyna4Pom : AdventureItem
{
	public ROMaszyna4Pom()
		: base(Location.RuchOporu, AdventureItemType.ROMaszyna4Pom, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public ROMaszyna4Pom(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	public void ShowPulpit()
	{
		MaszynaScript pulpit = Object.FindObjectOfType(typeof(MaszynaScript)) as MaszynaScript;
		if (pulpit == null)
			return;
		pulpit.SetMaszynaFrames();
		pulpit.Show();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
