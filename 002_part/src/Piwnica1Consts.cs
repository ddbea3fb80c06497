// Stand-in for the game's missing id table of the first cellar (the original is not here):
// written from its callers, numbered as they need it.

/// <summary>
/// Ids of the first cellar, one nested class per kind; each nested class is its own numbering
/// space.
/// </summary>
public class Piwnica1Consts
{
	/// <summary>
	/// Indexes count from 0 while the names count from 1: Sciezka1 is 0 and Sciezka2 is 1.
	/// </summary>
	public class Path
	{
		public static readonly int Sciezka1 = 0;
		public static readonly int Sciezka2 = 1;
	}

	/// <summary>
	/// Ids 0 to 23, one per object, with no gaps.
	/// </summary>
	public class Objects
	{
		public static readonly int ReksioObject = 0;
		public static readonly int MainCamera = 1;
		public static readonly int regal1 = 2;
		public static readonly int regal2 = 3;
		public static readonly int regal3 = 4;
		/// <summary>
		/// Each action object is followed by its Look partner: obrazTake 5 pairs with obrazTakeLook
		/// 6, serPut 11 with serPutLook 12.
		/// </summary>
		public static readonly int obrazTake = 5;
		public static readonly int obrazTakeLook = 6;
		public static readonly int obrazPut = 7;
		public static readonly int obrazPutLook = 8;
		public static readonly int serTake = 9;
		public static readonly int serTakeLook = 10;
		public static readonly int serPut = 11;
		public static readonly int serPutLook = 12;
		public static readonly int kariatydaUse = 13;
		public static readonly int kariatydaLook = 14;
		public static readonly int pralkaPush = 15;
		public static readonly int pralkaPushLook = 16;
		public static readonly int pralkaUseEnd = 17;
		public static readonly int reksioEnter0 = 18;
		public static readonly int reksioEnter1 = 19;
		public static readonly int haczykWejscieObject0 = 20;
		public static readonly int haczykWejscieObject1 = 21;
		public static readonly int rexExitAnim = 22;
		/// <summary>
		/// Last object id; put new objects after it so existing values stay unchanged.
		/// </summary>
		public static readonly int deactiveObjects = 23;
	}

	/// <summary>
	/// Ids 0 to 10. The same name can carry a different number in each class: Colliders.Regal1 is
	/// 6, Objects.regal1 is 2 and Cutscenes.regal1 is 14, so the nested class decides which table a
	/// number belongs to.
	/// </summary>
	public class Colliders
	{
		public static readonly int Pralka1 = 0;
		public static readonly int Pralka2 = 1;
		public static readonly int Haczyk = 2;
		public static readonly int Ser = 3;
		public static readonly int Obraz = 4;
		public static readonly int Kariatyda = 5;
		public static readonly int Regal1 = 6;
		public static readonly int Regal2 = 7;
		public static readonly int Mapy = 8;
		public static readonly int Skrzypce = 9;
		public static readonly int Spodek = 10;
	}

	/// <summary>
	/// Ordinary ids run from 0 to 30 with no gaps; the hints sit apart at 10001 and above.
	/// </summary>
	public class Cutscenes
	{
		public static readonly int enter = 0;
		public static readonly int dont_touch = 1;
		public static readonly int zarowka_upomnienie = 2;
		public static readonly int kariatyda = 3;
		public static readonly int haczyk_look = 4;
		public static readonly int haczyk_proba = 5;
		public static readonly int wieza_no_ready = 6;
		public static readonly int pralka_move = 7;
		public static readonly int ser_take = 8;
		public static readonly int ser_put = 9;
		public static readonly int obraz_take = 10;
		public static readonly int obraz_put = 11;
		public static readonly int haczyk_exit = 12;
		public static readonly int lookAtCamera = 13;
		public static readonly int regal1 = 14;
		public static readonly int regal2 = 15;
		public static readonly int mapy = 16;
		public static readonly int skrzypce = 17;
		public static readonly int spodek = 18;
		public static readonly int tutorial1 = 19;
		public static readonly int tutorial2 = 20;
		/// <summary>
		/// The Move cutscenes 21 to 30 follow alphabetical order of their names, haczykMove through
		/// spodekMove.
		/// </summary>
		public static readonly int haczykMove = 21;
		public static readonly int kariatydaMove = 22;
		public static readonly int mapyMove = 23;
		public static readonly int obrazMove = 24;
		public static readonly int pralkaMove = 25;
		public static readonly int regal1Move = 26;
		public static readonly int regal2Move = 27;
		public static readonly int serMove = 28;
		public static readonly int skrzypceMove = 29;
		/// <summary>
		/// Last ordinary id, 30; the hints start at 10001, so ordinary ids below 10001 cannot
		/// collide with them.
		/// </summary>
		public static readonly int spodekMove = 30;
		/// <summary>
		/// Hint ids are 10000 plus the hint number (the scene's test key plays 10006, hint6).
		/// </summary>
		public static readonly int hint1 = 10001;
		public static readonly int hint2 = 10002;
		public static readonly int hint3 = 10003;
		public static readonly int hint4 = 10004;
		public static readonly int hint5 = 10005;
		public static readonly int hint6 = 10006;
	}
}
