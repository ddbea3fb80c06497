// Stand-in for the game's missing id table of the magnifier scene (the original is not here):
// written from its callers, numbered as they need it.

/// <summary>
/// Cutscene ids of the magnifier scene. The scene also registers its speech sound ids as cutscene
/// ids (SoundSystemEvents.LupaSpeech.Lupa), so these stay below that band.
/// </summary>
public class LupaConsts
{
	public class Cutscenes
	{
		public static readonly int startEpizod3 = 0;
		public static readonly int startEpizod5 = 1;
		public static readonly int startEpizod5Xavier = 2;
		/// <summary>
		/// checkBox1 to checkBox6 must stay consecutive: a check box plays checkBox1 + its index.
		/// </summary>
		public static readonly int checkBox1 = 3;
		public static readonly int checkBox2 = 4;
		public static readonly int checkBox3 = 5;
		public static readonly int checkBox4 = 6;
		public static readonly int checkBox5 = 7;
		public static readonly int checkBox6 = 8;
	}
}
