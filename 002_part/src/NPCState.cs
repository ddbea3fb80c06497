using System;

/// <summary>
/// Stan postaci NPC
/// </summary>
[Flags]
public enum NPCState
{
	/// <summary>
	/// Each state is a separate bit, so e.g. Visible | Moving = 10.
	/// </summary>
	Disabled = (1 << 0),
	Visible = (1 << 1),
	ConnectedToController = (1 << 2),
	Moving = (1 << 3),
	CameraFollow = (1 << 4),
}
