using System;

/// <summary>
/// The editor's import settings kept with an AnimationAsset. The game reads none of them.
/// </summary>
[Serializable]
public class Animation2DImportSettings
{
}
