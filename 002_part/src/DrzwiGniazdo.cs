using UnityEngine;

/// <summary>
/// The doors of the rats' nest as the rat guard uses them. While the rat passes through a door
/// pair (his door cutscene calls setDoor on both ends, clearDoor when he is out), Reksio's door
/// cutscene for either end aborts (door_N, read by name), so the two never meet inside a passage.
/// Not saved: the scene clears the flags when it rebuilds the patrol. A click on a door walks Reksio
/// through it (DrzwiLokacji).
/// </summary>
[AdventureItem(AdventureItemType.DrzwiGniazdo, AdventureState.ItemSpawned)]
public class DrzwiGniazdo : DrzwiLokacji
{
	/// <summary>
	/// One flag per door of the nest's Doors (seven pairs).
	/// </summary>
	public bool[] DoorStan = new bool[14];

	public DrzwiGniazdo()
		: base(Location.GniazdoSzczurow, AdventureItemType.DrzwiGniazdo)
	{
	}

	public DrzwiGniazdo(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	public void setDoor(int doorId)
	{
		DoorStan[doorId] = true;
	}

	public void clearDoor(int doorId)
	{
		DoorStan[doorId] = false;
	}

	public bool door_0 { get { return DoorStan[0]; } }
	public bool door_1 { get { return DoorStan[1]; } }
	public bool door_2 { get { return DoorStan[2]; } }
	public bool door_3 { get { return DoorStan[3]; } }
	public bool door_4 { get { return DoorStan[4]; } }
	public bool door_5 { get { return DoorStan[5]; } }
	public bool door_6 { get { return DoorStan[6]; } }
	public bool door_7 { get { return DoorStan[7]; } }
	public bool door_8 { get { return DoorStan[8]; } }
	public bool door_9 { get { return DoorStan[9]; } }
	public bool door_10 { get { return DoorStan[10]; } }
	public bool door_11 { get { return DoorStan[11]; } }
	public bool door_12 { get { return DoorStan[12]; } }
	public bool door_13 { get { return DoorStan[13]; } }
}
