/*
 * Bit flags for how a sound event plays and how it reacts when other sounds are lowered.
 */
using System;

/// <summary>
/// Flagi zdarzeń dźwięków
/// </summary>
[Serializable]
[Flags]
public enum SoundEventFlags
{
	Default = (1 << 0),
	Sequence = (1 << 1),
	Random = (1 << 2),
	DontRepeat = (1 << 3),
	Loop = (1 << 4),
	NonPausable = (1 << 5),
	Preloaded = (1 << 6),

	/// <summary>
	/// Carries bits 5 and 6, the same bits as NonPausable | Preloaded.
	/// </summary>
	Sileneced = ((1 << 5) | (1 << 6)),
	TurnedDown = (1 << 7),
	StopOnLower = (1 << 8),
	SilenceOnLower = (1 << 9),
	TurnDownOnLower = (1 << 10),
	DontUnload = (1 << 12),
	Sfx = (1 << 13),
}
