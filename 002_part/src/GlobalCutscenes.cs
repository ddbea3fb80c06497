// Stand-in for the game's missing table of global cutscene ids (the original is not here):
// written from its callers, numbered as they need it.

/// <summary>
/// Cutscene ids registered in every location beside the location's own ids. They sit in their own
/// band from 20000, above the locations' ids and hints (10001 and up).
/// </summary>
public class GlobalCutscenes
{
	public static readonly int KretesNoCanDo = 20000;
	public static readonly int KretesCantMix = 20001;
	public static readonly int KretesOpenMap = 20002;
	/// <summary>
	/// Reksio registers his own notes scene under this id too.
	/// </summary>
	public static readonly int KretesOpenNotes = 20003;
	public static readonly int MixBatHaczyk = 20004;
	public static readonly int Kretes60Piesos = 20005;
	/// <summary>
	/// One idle scene per location, Kretes's or Reksio's.
	/// </summary>
	public static readonly int HeroIdle = 20006;
	public static readonly int ReksioNoCanDo = 20007;
	public static readonly int ReksioCantMix = 20008;
	public static readonly int LucindaAuto = 20009;
}
