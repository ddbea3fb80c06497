/*
 * Unity asset holding a serialized array of Subtitle entries.
 */
using UnityEngine;
using System;

[Serializable]
public class SubtitlesAsset : ScriptableObject
{
	public Subtitle[] Subtitles;
}
