// Stand-in for the game's missing clip name table of Santiago (the original is not here):
// the names its callers use, each clip named like the other characters' clips.

/// <summary>
/// Clip names for Santiago. Each string must match a clip on the model.
/// </summary>
public class SantiagoAnimations
{
	public static readonly string idle = "idle";
	public static readonly string talk = "talk";
	public static readonly string spi = "spi";
	public static readonly string gada = "gada";
	public static readonly string grozi = "grozi";
	public static readonly string uwolnic_wiezniow = "uwolnic_wiezniow";
	public static readonly string zasypia = "zasypia";
	public static readonly string budzi_sie = "budzi_sie";
	public static readonly string oddech_tylem = "oddech_tylem";
}
