using System;

/// <summary>
/// Flagi opisujące postać NPC
/// </summary>
[Flags]
public enum NPCFlags
{
	/// <summary>
	/// Default = 0 means no flags; the rest are single bits that can be combined.
	/// </summary>
	Default = 0,
	HasAnimations = (1 << 0),
	Controllable = (1 << 1),	// Ma guziczki
	Clickable = 4,
    ShowFootsteps = 8,
    HasIdleBehaviour = 16,
    HasPerspective = 32
}
