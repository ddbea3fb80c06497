/// <summary>
/// Groups fixed integer identifiers into nested classes: one path, the objects, the cutscenes and
/// the colliders. Each value is static readonly rather than const, so it is read at run time and
/// cannot be used as a switch case label or an attribute argument. Numbers repeat across groups, so
/// a caller must know which group an id belongs to. For example, 0 is Path.Sciezka,
/// Objects.ReksioObject and Colliders.beczka.
/// </summary>
public  class WioskaConsts
{
	/// <summary>
	/// Inside WioskaConsts the name Path means this nested class, so code written here must spell
	/// out System.IO.Path to reach the library type.
	/// </summary>
	public class Path
	{
		public static readonly int Sciezka = 0; 
	}
	//obiekty
	public class Objects
	{
		/// <summary>
		/// These values run from 0 through 29 with no gap or repeat, so the next free number for a
		/// new object is 30.
		/// </summary>
		public static readonly int ReksioObject = 0;
		public static readonly int MainCamera = 1;
		public static readonly int KrolewnaObject = 2;
		public static readonly int krolewnaTalk = 3;
		public static readonly int krolewnaTalkLook = 4;
		public static readonly int beczkaTake = 5;
		public static readonly int beczkaTakeLook = 6;
		public static readonly int kokos1Take = 7;
		public static readonly int kokos1TakeLook = 8;
		public static readonly int kokos1Use = 9;
		public static readonly int kokos1UseLook = 10;
		public static readonly int kokos2Take = 11;
		public static readonly int kokos2TakeLook = 12;
		public static readonly int kokos2Use = 13;
		public static readonly int kokos2UseLook = 14;
		public static readonly int purchawaTake = 15;
		public static readonly int purchawaTakeLook = 16;
		public static readonly int pastoralTake = 17;
		public static readonly int pastoralTakeLook = 18;
		public static readonly int grotaWioskaUse0 = 19;
		public static readonly int grotaWioskaUse1 = 20;
		public static readonly int zsypWioskaUse0 = 21;
		public static readonly int zsypWioskaUse1 = 22;

		public static readonly int sercePurchawy1 = 23;
		public static readonly int sercePurchawy2 = 24;
		public static readonly int kokosPurchawa1 = 25;
		public static readonly int kokosPurchawa2 = 26;
		public static readonly int brama1 = 27;
		public static readonly int brama2 = 28;

		public static readonly int krolewnaStart = 29;

			
	}
	
	public class Cutscenes
	{
		/// <summary>
		/// These ids start at 1 rather than 0 and run without gaps up to 24. The proba block (51 to
		/// 54) and the hint block (10001 to 10010) use separate ranges, so neither collides with
		/// the story cutscenes here.
		/// </summary>
		public static readonly int test_szpiega_start = 1;
		public static readonly int krolewna_talk0 = 2;
		public static readonly int krolewna_talk1 = 3;
		public static readonly int krolewna_talk2 = 4;
		public static readonly int krolewna_talk3 = 5;
		public static readonly int krolewna_talk4 = 6;
		public static readonly int krolewna_use_pudelko = 7;
		public static readonly int purchawa_use = 8;
		public static readonly int purchawa_take = 9;
		public static readonly int purchawa_give = 10;
		public static readonly int beczka_take = 11;
		public static readonly int puszka_use = 12;
		public static readonly int pastoral_take = 13;
		public static readonly int kokos1_take = 14;
		public static readonly int kokos1_use = 15;
		public static readonly int kokos2_take = 16;
		public static readonly int kokos2_use = 17;

		public static readonly int wyjscie_grota_close = 18;
		public static readonly int wyjscie_do_groty_weza = 19;
		public static readonly int wejscie_z_groty_weza = 20;
		public static readonly int wejscie_z_groty_z_puszka = 21;

		public static readonly int wyjscie_do_zsypu = 22;
		public static readonly int wejscie_ze_zsypu = 23;

		public static readonly int dd = 24;

		public static readonly int proba = 51;
		public static readonly int proba1 = 52;
		public static readonly int proba2 = 53;
		public static readonly int proba3 = 54;
		
		//hint
		public static readonly int hint1 = 10001;
		public static readonly int hint2 = 10002;
		public static readonly int hint3 = 10003;
		public static readonly int hint4 = 10004;
		public static readonly int hint5 = 10005;
		public static readonly int hint6 = 10006;
		public static readonly int hint7 = 10007;
		public static readonly int hint8 = 10008;
		public static readonly int hint9 = 10009;
		public static readonly int hint10 = 10010;

	}
	
	public class Colliders
	{
		public static readonly int kokos1 = 1;
		public static readonly int kokos2 = 2;
		public static readonly int pastoral = 3;
		public static readonly int purchawa = 4;
		public static readonly int grotaWioska = 5;
		public static readonly int zsypWioska = 6;
		
		/// <summary>
		/// Although it is declared apart from the others, beczka holds 0. Together with the zapas
		/// entries 7 to 9, the colliders fill the run 0 to 9 with no gaps.
		/// </summary>
		public static readonly int beczka = 0;
		
		public static readonly int zapas1 = 7;
		public static readonly int zapas2 = 8;
		public static readonly int zapas3 = 9;
	}
}
