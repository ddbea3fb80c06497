using System;

/// <summary>
/// Mody nakładania się warstw oraz wytłumiania, zatrzymania itd
/// </summary>
[Serializable]
public enum SoundLayerMode
{
	/// <summary>
	/// Modes that decide how sounds on the same layer interact.
	/// </summary>
	LayerIndexImportance = 0,
	BlockSameLayer = 1,
	StopSameLayer = 2,
}
