/// <summary>
/// Parameterless callback signature for a cutscene event.
/// </summary>
public delegate void SzczurCutsceneEH();
