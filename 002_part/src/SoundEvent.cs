using UnityEngine;

/// <summary>
/// Handler funkcji generowanych przez dźwięk
/// </summary>
public delegate void SoundFinishedEventHandler(SoundEvent source);
