using System;

/// <summary>
/// A door of a scene (BaseAdventureScene.Doors): DoorId is the index of the paired door in the same
/// Doors array, WalkPoints the nodes walked from the door object through the door, WalkSurfaceId
/// the walker the door stands on, and CutsceneId the id of the cutscene that walks through it.
/// </summary>
[Serializable]
public class DoorDescription
{
	public int DoorId;
	public int CutsceneId;
	public int WalkSurfaceId;
	public Node[] WalkPoints;
}
