// Stand-in for the game's missing id table of the mayor's office (the original is not here):
// written from its callers, numbered as they need it.

/// <summary>
/// Ids of the mayor's office, one nested class per kind; each nested class is its own numbering
/// space.
/// </summary>
public class SiedzibaConsts
{
	public class Objects
	{
		public static readonly int KretesObject = 0;
		public static readonly int BurmistrzObject = 1;
		public static readonly int BurmistrzTalk = 2;
		public static readonly int obrazUse = 3;
		public static readonly int obrazUseLook = 4;
		public static readonly int zdjecieUse = 5;
		public static readonly int zdjecieUseLook = 6;
		public static readonly int zdjecieObject = 7;
		public static readonly int flash = 8;
		public static readonly int sledzik = 9;
		public static readonly int wejscieNode0 = 10;
		public static readonly int wejscieNode1 = 11;
		public static readonly int tajneWejscieNode0 = 12;
		public static readonly int tajneWejscieNode1 = 13;
		public static readonly int tajneWejscieNode2 = 14;
		public static readonly int kretesStart = 15;
	}

	/// <summary>
	/// What the player clicks in the room. The portrait is its own object (zdjecieObject, the one
	/// its zoom moves), so a click on the zoomed portrait reaches it too.
	/// </summary>
	public class Colliders
	{
		public static readonly int obraz = 0;
		public static readonly int zdjecieObject = 1;
		public static readonly int wyjscie = 2;
		public static readonly int tajne = 3;
	}

	public class Cutscenes
	{
		public static readonly int wstep_e2 = 0;
		public static readonly int Burmistrz_talk_1 = 1;
		public static readonly int Burmistrz_talk_2 = 2;
		public static readonly int ser_give = 3;
		public static readonly int Burmistrz_useAparat = 4;
		public static readonly int portret_use1 = 5;
		public static readonly int portret_use2 = 6;
		public static readonly int obraz_use1 = 7;
		public static readonly int obraz_use2 = 8;
		public static readonly int obraz_use3 = 9;
		public static readonly int wyjscie_e2 = 10;
		public static readonly int wstep_e5 = 11;
		public static readonly int wyjscie_e5 = 12;
		public static readonly int przeladowanie = 13;
		public static readonly int zasoby = 14;
		/// <summary>
		/// Hint ids are 10000 plus the hint number.
		/// </summary>
		public static readonly int hint1 = 10001;
		public static readonly int hint2 = 10002;
		public static readonly int hint3 = 10003;
		public static readonly int hint4 = 10004;
		public static readonly int hint5 = 10005;
	}
}
