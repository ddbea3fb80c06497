// Stand-in for the game's missing clip name table of the king (the original is not here):
// the names its callers use, each clip named like the other characters' clips.

/// <summary>
/// Clip names for the king. Each string must match a clip on the model.
/// </summary>
public class KrolAnimations
{
	public static readonly string SmeciStoi = "smeci_stoi";
	public static readonly string Spada = "spada";
	public static readonly string IdleWoda = "idle_woda";
	public static readonly string GadaWoda = "gada_woda";
}
