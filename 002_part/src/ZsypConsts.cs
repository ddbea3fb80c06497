// Stand-in for the game's missing id table of the chute (the original is not here):
// written from its callers, numbered as they need it.

/// <summary>
/// Ids of the chute, one nested class per kind; each nested class is its own numbering space.
/// </summary>
public class ZsypConsts
{
	public class Objects
	{
		/// <summary>
		/// 0, as in the village, the snake cave and the rat nest, whose scenes pass this id to the
		/// camera follow.
		/// </summary>
		public static readonly int ReksioObject = 0;
		public static readonly int PingielObject = 1;
		public static readonly int pingielTalk = 2;
		public static readonly int pingielTalkLook = 3;
		public static readonly int balonyUse = 4;
		public static readonly int balonyUseLook = 5;
		public static readonly int wyjscieUse = 6;
		public static readonly int wyjscieUseLook = 7;
		public static readonly int beczkaTake = 8;
		public static readonly int beczkaTakeLook = 9;
		public static readonly int miskaTake = 10;
		public static readonly int miskaTakeLook = 11;
		public static readonly int narta1Take = 12;
		public static readonly int narta1TakeLook = 13;
		public static readonly int narta2Take = 14;
		public static readonly int narta2TakeLook = 15;
		public static readonly int sedes1Take = 16;
		public static readonly int sedes1TakeLook = 17;
		public static readonly int sedes2Take = 18;
		public static readonly int sedes2TakeLook = 19;
		public static readonly int pralkaTake = 20;
		public static readonly int pralkaTakeLook = 21;
		public static readonly int balonObject = 22;
		public static readonly int rexStart = 23;
		public static readonly int koscBalon = 24;
		/// <summary>
		/// 25: the ending plays the flight ("rexzsyp") on SceneObjects[25], the object that carries
		/// the dog (rexZsyp) in this scene.
		/// </summary>
		public static readonly int balonAnim = 25;
	}

	public class Colliders
	{
		public static readonly int balon = 0;
		public static readonly int beczka = 1;
		public static readonly int miska = 2;
		public static readonly int narta1 = 3;
		public static readonly int narta2 = 4;
		public static readonly int pralka = 5;
		public static readonly int sedes1 = 6;
		public static readonly int sedes2 = 7;
		/// <summary>
		/// The way out to the village (WyjscieZeZsypu), which the exit cutscenes walk through.
		/// </summary>
		public static readonly int wyjscie = 8;
	}

	public class Cutscenes
	{
		public static readonly int pingiel1 = 0;
		public static readonly int pingiel2 = 1;
		public static readonly int balony_use = 2;
		public static readonly int beczka_take = 3;
		public static readonly int miska_take = 4;
		public static readonly int narta1_take = 5;
		public static readonly int narta2_take = 6;
		public static readonly int sedes1_take = 7;
		public static readonly int sedes2_take = 8;
		public static readonly int pralka_take = 9;
		public static readonly int reksio_normal_enter = 10;
		public static readonly int reksio_wioska_enter = 11;
		public static readonly int wyjscie_do_wioski = 12;
		public static readonly int balon_use_with = 13;
		/// <summary>
		/// Hint ids are 10000 plus the hint number.
		/// </summary>
		public static readonly int hint1 = 10001;
		public static readonly int hint2 = 10002;
		public static readonly int hint3 = 10003;
		public static readonly int hint4 = 10004;
		public static readonly int hint5 = 10005;
		public static readonly int hint6 = 10006;
		public static readonly int hint7 = 10007;
		public static readonly int hint8 = 10008;
	}
}
