/// <summary>
/// Groups integer ids by kind in nested classes: paths, objects, colliders, cutscenes and nodes.
/// Each field is static readonly rather than const, so its value is read at run time and cannot be
/// used as a case label in a switch. Values are unique only within one nested class, and the same
/// value, and sometimes the same name, recurs in other classes. MaszynaScript passes the Cutscenes
/// ids 10 and 12–15 to CutsceneManager.PlayCutsceneOnce.
/// </summary>
public class RuchOporuConsts
{
	/// <summary>
	/// Five ids from 0 to 4. Each name's number is its value plus one, so Pomieszczenie_3 is 2.
	/// </summary>
	public class Paths
	{
		public static readonly int Pomieszczenie_1 = 0;
		public static readonly int Pomieszczenie_2 = 1;
		public static readonly int Pomieszczenie_3 = 2;
		public static readonly int Pomieszczenie_4 = 3;
		public static readonly int Pomieszczenie_5 = 4;
	}

	/// <summary>
	/// Starts at 0 and 1, then jumps to 10, so 2–9 are unused in this class.
	/// </summary>
	public class Objects
	{
		public static readonly int KretesObject = 0;
		public static readonly int MainCamera = 1;
		/// <summary>
		/// KretesStart (10) and kretesStart (46) differ only in case. C# treats them as separate
		/// fields, so a one-letter slip selects the other id.
		/// </summary>
		public static readonly int KretesStart = 10;
		public static readonly int Kretes_Winda1Pom_talk = 11;
		public static readonly int Kretes_Winda1Pom_look = 12;
		public static readonly int Toaleta = 13;
		public static readonly int Kretes_Toaleta_talk = 14;
		public static readonly int Kretes_Toaleta_look = 15;
		public static readonly int Swiatlo2PomOn = 16;
		public static readonly int Swiatlo2PomOff = 17;
		public static readonly int Swiatlo3PomOn = 18;
		public static readonly int Swiatlo3PomOff = 19;
		public static readonly int RBlaskZarowki3Pom = 20;
		public static readonly int LBlaskZarowki3Pom = 21;
		public static readonly int Swiatlo4PomOn = 22;
		public static readonly int Maszyna4PomNieaktywna = 23;
		public static readonly int Maszyna4PomAktywna = 24;
		public static readonly int Maszyna4PomZniszczona = 25;
		public static readonly int Kretes_Maszyna4Pom_Use1 = 26;
		public static readonly int Kretes_Maszyna4Pom_Look1 = 27;
		public static readonly int Kretes_Maszyna4Pom_Use2 = 28;
		public static readonly int Kretes_Maszyna4Pom_Look2 = 29;
		public static readonly int Winda1PomLDrzwi = 30;
		public static readonly int Winda1PomRDrzwi = 31;
		public static readonly int Winda5PomLDrzwi = 32;
		public static readonly int Winda5PomRDrzwi = 33;
		public static readonly int Winda5PomWskazowka = 34;
		public static readonly int Fernando = 35;
		public static readonly int Alfredo = 36;
		public static readonly int Straznik = 37;
		public static readonly int Kretes_RuchOporu_talk = 38;
		public static readonly int Kretes_RuchOporu_look = 39;
		public static readonly int LupaSprawna = 40;
		/// <summary>
		/// lupa_place, lupa_look and the soczewka and zarowka names also appear in Nodes, and some
		/// in Cutscenes, with other values, so the class name must always be part of the reference.
		/// </summary>
		public static readonly int lupa_place = 41;
		public static readonly int lupa_look = 42;
		public static readonly int graty1 = 43;
		public static readonly int graty2 = 44;
		public static readonly int graty3 = 45;
		public static readonly int kretesStart = 46;
		public static readonly int alfredoStart = 47;
		public static readonly int fernandoStart = 48;
		public static readonly int straznikStart = 49;
		public static readonly int soczewka_take = 50;
		public static readonly int soczewka_look = 51;
		public static readonly int zarowka_take = 52;
		public static readonly int zarowka_look = 53;
		public static readonly int flaga_talk = 54;
		public static readonly int flaga_look = 55;
		public static readonly int swiatlo_3Pom = 56;
	}
	
	/// <summary>
	/// Numbered from 8 to 22 with no gaps.
	/// </summary>
	public class Colliders
	{
		public static readonly int EnterExit = 8;
		public static readonly int Winda1Pom = 9;
		public static readonly int ToaletaSedes = 10;
		public static readonly int ToaletaSpluczka = 11;
		public static readonly int TajnePrzejscie = 12;
		public static readonly int Wlacznik2Pom = 13;
		public static readonly int Wlacznik3Pom = 14;
		public static readonly int Wlacznik4Pom = 15;
		public static readonly int Zarowka3Pom = 16;
		public static readonly int Flaga3Pom = 17;
		public static readonly int Maszyna4Pom = 18;
		public static readonly int Winda5Pom = 19;
		public static readonly int LupaZepsuta = 20;
		public static readonly int Biurko = 21;
		public static readonly int Soczewka = 22;
	}

	/// <summary>
	/// Ids sit in three ranges kept apart: 0–47, 550–557 and 10001–10016.
	/// </summary>
	public class Cutscenes
	{
		public static readonly int epizod2_kretes_enter_1 = 0;
		public static readonly int epizod2_kretes_enter_2 = 1;
		public static readonly int epizod2_winda1Pom_talk_1 = 2;
		public static readonly int epizod2_toaletaSedes_talk_1 = 3;
		public static readonly int epizod2_toaletaSedes_talk_2 = 4;
		public static readonly int epizod2_toaletaSedes_walk_1 = 5;
		public static readonly int epizod2_swiatloOff2pom_talk_1 = 6;
		public static readonly int epizod2_swiatloOn_talk_1 = 7;
		public static readonly int epizod2_maszyna4Pom_talk_1 = 8;
		public static readonly int epizod2_maszyna4Pom_use_1 = 9;
		/// <summary>
		/// Value 10, which MaszynaScript plays when all three item frames reach 0.
		/// </summary>
		public static readonly int epizod2_maszyna4Pom_talk_2 = 10;
		public static readonly int epizod2_maszyna4Pom_talk_3 = 11;
		/// <summary>
		/// These four ids, 12–15, form the random pool in MaszynaScript.CheckMaszynaFrames.
		/// </summary>
		public static readonly int epizod2_wajchyMaszyna4Pom_talk_1 = 12;
		public static readonly int epizod2_wajchyMaszyna4Pom_talk_2 = 13;
		public static readonly int epizod2_wajchyMaszyna4Pom_talk_3 = 14;
		public static readonly int epizod2_wajchyMaszyna4Pom_talk_4 = 15;
		public static readonly int epizod2_winda5Pom_talk_1 = 16;
		public static readonly int winda5Pom_use_1 = 17;
		public static readonly int winda1Pom_use_1 = 18;
		public static readonly int epizod5_door1PomStraznik_talk_1 = 19;
		public static readonly int epizod5_door3PomStraznik_talk_1 = 20;
		public static readonly int epizod2_alfredofernando_talk_1 = 21;
		public static readonly int epizod2_alfredofernando_talk_2 = 22;
		public static readonly int epizod2_alfredofernando_talk_3 = 23;
		public static readonly int epizod2_lupa_take_1 = 24;
		public static readonly int kretes_enter_modullupa = 25;
		public static readonly int kretes_exit_1_modullupa = 26;
		/// <summary>
		/// Values 27 and 28 share the name prefix of 12–15 but are not in MaszynaScript's pool.
		/// </summary>
		public static readonly int epizod2_wajchyMaszyna4Pom_talk_5 = 27;
		public static readonly int epizod2_wajchyMaszyna4Pom_talk_6 = 28;
		public static readonly int winda5pom_enter_talk_1 = 29;
		public static readonly int schody5pom_enter_talk_1 = 30;
		public static readonly int winda5pom_enter_talk_2 = 31;
		public static readonly int epizod2_fernando_talk_1 = 32;
		public static readonly int epizod2_alfredo_talk_1 = 33;
		public static readonly int kretes_exit_1 = 34;
		public static readonly int kretes_exit_2_modullupa = 35;
		/// <summary>
		/// This soczewka_take is 36, while Objects.soczewka_take is 50 and Nodes.soczewka_take is
		/// 8.
		/// </summary>
		public static readonly int soczewka_take = 36;
		public static readonly int zarowka_take = 37;
		public static readonly int lupa_soczewka_mix = 38;
		public static readonly int lupa_lezy = 39;
		public static readonly int zarowka_na_lampka = 40;
		public static readonly int disabled_modul_lupa = 41;
		public static readonly int modul_lupa_bez_lupa = 42;
		public static readonly int modul_lupa_bez_zarowka = 43;
		public static readonly int modul_lupa_enter_2 = 44;
		public static readonly int zarowka_take_2 = 45;
		public static readonly int flaga_talk_1 = 46;
		public static readonly int pom2_enter_talk_1 = 47;

		/// <summary>
		/// Each door_a_b has the value 550 + a, and door_a_b and door_b_a are consecutive. For
		/// example, door_2_3 is 552 and door_3_2 is 553.
		/// </summary>
		public static readonly int door_0_1 = 550;
		public static readonly int door_1_0 = 551;
		public static readonly int door_2_3 = 552;
		public static readonly int door_3_2 = 553;
		public static readonly int door_4_5 = 554;
		public static readonly int door_5_4 = 555;
		public static readonly int door_6_7 = 556;
		public static readonly int door_7_6 = 557;
		
		/// <summary>
		/// Each hintN equals 10000 + N, for N from 1 to 16.
		/// </summary>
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
		public static readonly int hint11 = 10011;
		public static readonly int hint12 = 10012;
		public static readonly int hint13 = 10013;
		public static readonly int hint14 = 10014;
		public static readonly int hint15 = 10015;
		public static readonly int hint16 = 10016;
	}

	/// <summary>
	/// Numbered 0–11 with no gaps. The first six come in _0/_1 pairs with consecutive values.
	/// </summary>
	public class Nodes
	{
		public static readonly int kretes_enter_0 = 0;
		public static readonly int kretes_enter_1 = 1;
		public static readonly int winda1Pom_0 = 2;
		public static readonly int winda1Pom_1 = 3;
		public static readonly int winda5Pom_0 = 4;
		public static readonly int winda5Pom_1 = 5;
		
		/// <summary>
		/// Same names as Objects.lupa_place (41) and Objects.lupa_look (42), but they are 6 and 7
		/// here.
		/// </summary>
		public static readonly int lupa_place = 6;
		public static readonly int lupa_look = 7;
		public static readonly int soczewka_take = 8;
		public static readonly int soczewka_look = 9;
		public static readonly int zarowka_take = 10;
		public static readonly int zarowka_look = 11;
	}
}
