// Stand-in for the game's missing id table of the prison (the original is not here):
// written from its callers, numbered as they need it.

/// <summary>
/// Ids of the prison, one nested class per kind; each nested class is its own numbering space.
/// kretes_start and kretesStart are two names used by the scripts, kept as two objects.
/// </summary>
public class WiezienieConsts
{
	public class Paths
	{
		/// <summary>
		/// The only path. The dump's arrest scene also passes it as a walk surface id, where the
		/// dump's own path is 0 as well.
		/// </summary>
		public static readonly int Sciezka = 0;
	}

	public class Objects
	{
		public static readonly int KretesObject = 0;
		public static readonly int MainCamera = 1;
		public static readonly int LucindaObject = 2;
		public static readonly int lucina_talk = 3;
		public static readonly int Straznik1Object = 4;
		public static readonly int Straznik2Object = 5;
		public static readonly int straznik_talk = 6;
		public static readonly int straznik1_look = 7;
		public static readonly int straznik2_look = 8;
		public static readonly int Kopacz = 9;
		public static readonly int kopacz_talk = 10;
		public static readonly int batmole = 11;
		public static readonly int batmole_talk = 12;
		public static readonly int okna_talk = 13;
		public static readonly int okna_look = 14;
		public static readonly int sciana_talk = 15;
		public static readonly int sciana_look = 16;
		public static readonly int dziura = 17;
		public static readonly int saperka = 18;
		public static readonly int saperka_take = 19;
		public static readonly int KamienObject = 20;
		public static readonly int kamien_take = 21;
		public static readonly int plakat = 22;
		public static readonly int plakat_take = 23;
		public static readonly int srubka = 24;
		public static readonly int srubka_take = 25;
		public static readonly int Rock = 26;
		public static readonly int parawan_kretes_walk = 27;
		public static readonly int parawan_straznik2_walk = 28;
		/// <summary>
		/// The thirteen notices take thirteen consecutive ids from obwieszczenie_talk_1 (29 to
		/// 41) and thirteen from obwieszczenie_look_1 (42 to 54); notice k is base + k - 1.
		/// </summary>
		public static readonly int obwieszczenie_talk_1 = 29;
		public static readonly int obwieszczenie_look_1 = 42;
		public static readonly int kretes_start = 55;
		public static readonly int kretesStart = 56;
		public static readonly int lucindaStart = 57;
		public static readonly int straznik2_start = 58;
		public static readonly int straznik2_powrot = 59;
	}

	public class Colliders
	{
		public static readonly int Kamien = 0;
		public static readonly int ParawanWiezienie = 1;
		public static readonly int Plakat = 2;
		public static readonly int Saperka = 3;
		public static readonly int Srubka = 4;
		public static readonly int Drzwi = 5;
		public static readonly int Sciana = 6;
		/// <summary>
		/// The ten barred windows, window k at Okno1 + k - 1 (7 to 16). The hints frame two of them:
		/// Okno3 (Reksio's) and Okno6 (Alfredo's and Fernando's).
		/// </summary>
		public static readonly int Okno1 = 7;
		public static readonly int Okno2 = 8;
		public static readonly int Okno3 = 9;
		public static readonly int Okno4 = 10;
		public static readonly int Okno5 = 11;
		public static readonly int Okno6 = 12;
		public static readonly int Okno7 = 13;
		public static readonly int Okno8 = 14;
		public static readonly int Okno9 = 15;
		public static readonly int Okno10 = 16;
		/// <summary>
		/// The bat-mole, the same object as Objects.batmole that its look faces.
		/// </summary>
		public static readonly int batmole = 17;
		/// <summary>
		/// The thirteen notices (episode 5), notice k at obwieszczenie_start + k - 1 (18 to 30).
		/// </summary>
		public static readonly int obwieszczenie_start = 18;
		public static readonly int obwieszczenie_end = 30;
	}

	public class Cutscenes
	{
		public static readonly int Ep2NormalEnter = 0;
		public static readonly int Ep2NoTalkEnter = 1;
		public static readonly int SaperkaTake = 2;
		public static readonly int KamienTake = 3;
		public static readonly int SrubkaUse = 4;
		public static readonly int SrubkaOdkrecam = 5;
		public static readonly int PlakatTake = 6;
		public static readonly int StraznicyTalk1 = 7;
		public static readonly int StraznicyTalk2 = 8;
		public static readonly int StraznicyTalk3 = 9;
		public static readonly int StraznicyTalk4 = 10;
		public static readonly int Straznik1Talk1 = 11;
		public static readonly int Straznik2Talk1 = 12;
		public static readonly int Straznik2Talk2 = 13;
		public static readonly int LucindaAkuku = 14;
		public static readonly int LucindaTalk1 = 15;
		public static readonly int LucindaTalk2 = 16;
		public static readonly int LucindaTalk3 = 17;
		public static readonly int LucindaUseWarzywo = 18;
		public static readonly int LucindaUseFormularz = 19;
		public static readonly int DrzwiTalk = 20;
		public static readonly int OknaTalk1 = 21;
		public static readonly int OknaTalk2 = 22;
		public static readonly int ParawanTalk1 = 23;
		public static readonly int kopacz_talk1 = 24;
		public static readonly int batmole_talk1 = 25;
		public static readonly int epizod3_straznicy_talk_1 = 26;
		public static readonly int epizod3_oknaWiezienie_talk_1 = 27;
		public static readonly int epizod3_oknaWiezienie_talk_2 = 28;
		public static readonly int epizod3_okno1Wiezienie_talk_1 = 29;
		public static readonly int epizod3_okno2Wiezienie_talk_1 = 30;
		public static readonly int epizod3_okno3Wiezienie_talk_1 = 31;
		public static readonly int epizod3_okno4Wiezienie_talk_1 = 32;
		public static readonly int epizod3_okno5Wiezienie_talk_1 = 33;
		public static readonly int epizod3_okno6Wiezienie_talk_1 = 34;
		public static readonly int epizod3_okno7Wiezienie_talk_1 = 35;
		public static readonly int epizod3_okno8Wiezienie_talk_1 = 36;
		public static readonly int epizod3_okno9Wiezienie_talk_1 = 37;
		public static readonly int epizod3_okno10Wiezienie_talk_1 = 38;
		public static readonly int epizod3_oknoAlfredoFernandoWiezienie_talk_2 = 39;
		public static readonly int epizod3_scianaWiezienie_talk_1 = 40;
		public static readonly int epizod3_scianaWiezienie_talk_2 = 41;
		public static readonly int epizod3_scianaWiezienie_UseSprej = 42;
		public static readonly int epizod3_scianaWiezienie_UseZnak = 43;
		public static readonly int epizod3_scianaWiezienie_UseSyrena = 44;
		public static readonly int epizod3_scianaWiezienie_Auto = 45;
		public static readonly int epizod3_scianaWiezienie_talk_3 = 46;
		public static readonly int epizod5_oknoAlfredoFernandoWiezienie_talk_1 = 47;
		public static readonly int epizod5_oknoAlfredoFernandoWiezienie_talk_2 = 48;
		public static readonly int epizod5_oknoAlfredoFernandoWiezienie_talk_3 = 49;
		public static readonly int epizod5_oknoAlfredoFernandoWiezienie_talk_4 = 50;
		public static readonly int epizod5_oknoAlfredoFernandoWiezienie_talk_5 = 51;
		public static readonly int epizod5_straznicy_talk_1 = 52;
		/// <summary>
		/// Notice k plays talk_1 + k - 1 or talk_2 + k - 1, for k = 1 to 13, so each base keeps
		/// thirteen ids (100 to 112 and 113 to 125).
		/// </summary>
		public static readonly int epizod5_obwieszczenie_1_Wiezienie_talk_1 = 100;
		public static readonly int epizod5_obwieszczenie_1_Wiezienie_talk_2 = 113;
		/// <summary>
		/// The arrest is registered and played in the dump scene, so it sits above that scene's ids
		/// (0 to 111).
		/// </summary>
		public static readonly int aresztowanie = 200;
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
		public static readonly int hint9 = 10009;
		public static readonly int hint10 = 10010;
		public static readonly int hint11 = 10011;
		public static readonly int hint12 = 10012;
		public static readonly int hint13 = 10013;
	}
}
