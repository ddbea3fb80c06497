/// <summary>
/// Groups integer identifiers into nested classes for paths, objects, cutscenes, animations and
/// colliders, so callers can use a name instead of a raw number. A value is unique only inside its
/// own nested class: Objects, Cutscenes, Animations and Colliders all reuse small numbers such as 0
/// and 1. Every field is a plain int, so the compiler will not catch a Cutscenes value passed where
/// an Objects value is expected. The fields are static readonly rather than const, so they cannot
/// be used as switch case labels and are read at run time.
/// </summary>
public class GrotaWezaConsts {

	/// <summary>
	/// Inside GrotaWezaConsts an unqualified Path means this nested class, not System.IO.Path, so
	/// code in this scope must qualify the library type by name.
	/// </summary>
	public class Path {
		/// <summary>
		/// The four path values form the unbroken range 0 to 3.
		/// </summary>
		public static readonly int SciezkaNormalna = 0;
		public static readonly int SciezkaBeczki = 1;
		public static readonly int SciezkaMiska = 2;
		public static readonly int SciezkaRury = 3;
	}

	public class Objects {
		/// <summary>
		/// Objects covers 0 to 63 with no gaps or repeats, although the order of declaration
		/// differs from the order of values (MainCamera is 1 but listed before ReksioObject at 0),
		/// so the next free value is 64.
		/// </summary>
		public static readonly int MainCamera = 1;
		public static readonly int ReksioObject = 0;
		public static readonly int ManuelObject = 2;
		public static readonly int manuelTalk = 3;
		public static readonly int manuelTalkLook = 4;
		public static readonly int KogutObject = 5;
		public static readonly int kogutTalk = 6;
		public static readonly int kogutTalkLook = 7;
		public static readonly int slonLook = 8;

		// przeniesienie
		public static readonly int beczka1Take = 9;
		/// <summary>
		/// Within each item the Take, TakeLook and Put entries hold consecutive numbers, for
		/// example beczka1 uses 9, 10 and 11. Items without a Take entry, such as beczka3Put at 15,
		/// use a single number.
		/// </summary>
		public static readonly int beczka1TakeLook = 10;
		public static readonly int beczka1Put = 11;
		
		public static readonly int beczka2Take = 12;
		public static readonly int beczka2TakeLook = 13;
		public static readonly int beczka2Put = 14;
		
		public static readonly int beczka3Put = 15;
		
		public static readonly int beczka4Put = 16;
		
		public static readonly int pralkaPut = 17;
		
		public static readonly int miotlaTake = 18;
		public static readonly int miotlaTakeLook = 19;
		public static readonly int miotlaPut = 20;
		
		public static readonly int ruraTake = 21;
		public static readonly int ruraTakeLook = 22;
		
		public static readonly int talerz1Take = 23;
		public static readonly int talerz1TakeLook = 24;
		
		public static readonly int talerz2Take = 25;
		public static readonly int talerz2TakeLook = 26;
		
		public static readonly int sedesNarta1Put = 27;
		
		public static readonly int sedesNarta2Put = 28;
		
		public static readonly int miskaTalerzRuraPut = 29;
		
		public static readonly int pojazd = 30;
		
		public static readonly int dziura = 31;
		
		// rysunki do zapasow
		public static readonly int slonUse = 32;
		/// <summary>
		/// The Slon entries that follow run from 36 to 50, one number each, in the same order as
		/// their names.
		/// </summary>
		public static readonly int slonUseLook = 33;
		
		public static readonly int wioskaGrotaUse0 = 34;
		public static readonly int wioskaGrotaUse1 = 35;
		
		public static readonly int beczka1Slon = 36;
		public static readonly int beczka2Slon = 37;
		public static readonly int beczka3Slon = 38;
		public static readonly int beczka4Slon = 39;
		public static readonly int miotlaSlon = 40;
		public static readonly int miskaSlon = 41;
		public static readonly int narta1Slon = 42;
		public static readonly int narta2Slon = 43;
		public static readonly int pralkaSlon = 44;
		public static readonly int ruraSlon = 45;
		public static readonly int sedes1Slon = 46;
		public static readonly int sedes2Slon = 47;
		public static readonly int talerz1Slon = 48;
		public static readonly int talerz2Slon = 49;
		public static readonly int zamkniecieSlon = 50;
		
		// root z animacji
		public static readonly int smoke = 51;
		/// <summary>
		/// The three root entries take 51, 52 and 53, directly after zamkniecieSlon at 50.
		/// </summary>
		public static readonly int wazRoot = 52;
		public static readonly int slonRoot = 53;
		
		// blokery
		public static readonly int blokerBeczka1 = 54;
		/// <summary>
		/// There are six blocker entries, numbered 54 to 59.
		/// </summary>
		public static readonly int blokerBeczka2 = 55;
		public static readonly int blokerBeczka3 = 56;
		public static readonly int blokerBeczka4 = 57;
		public static readonly int blokerMiska = 58;
		public static readonly int blokerRury = 59;
		
		/// <summary>
		/// The remaining object entries continue the sequence at 60 to 63.
		/// </summary>
		public static readonly int rexStartWaz = 60;
		public static readonly int RexWyplucieAnim = 61;

		public static readonly int kogutStart = 62;
		public static readonly int manuelStart = 63;
	}

	public class Cutscenes {
		/// <summary>
		/// The cutscene values run without gaps from 1 to 33, ending at wyplucie_przez_weza.
		/// </summary>
		public static readonly int manuel_talk_first = 1;
		public static readonly int manuel_talk_second = 2;
		public static readonly int manuel_talk_third = 3;
		public static readonly int manuel_talk_po_wezu = 4;
		public static readonly int kogut_talk_first = 5;
		public static readonly int kogut_talk_second = 6;
		public static readonly int kogut_start_task = 7;
		public static readonly int kogut_poucza = 8;

		public static readonly int beczka1_take = 9;
		public static readonly int beczka2_take = 10;
		public static readonly int beczka1_put = 11;
		public static readonly int beczka2_put = 12;
		public static readonly int beczka3_put = 13;
		public static readonly int beczka4_put = 14;
		public static readonly int pralka_put = 15;
		public static readonly int miska_put = 16;
		public static readonly int sedes1_put = 17;
		public static readonly int sedes2_put = 18;
		public static readonly int narta1_put = 19;
		public static readonly int narta2_put = 20;
		public static readonly int talerz1_take = 21;
		public static readonly int talerz2_take = 22;
		public static readonly int talerz1_put = 23;
		public static readonly int talerz2_put = 24;
		public static readonly int rura_take = 25;
		public static readonly int rura_put = 26;
		public static readonly int miotla_take = 27;
		public static readonly int miotla_put = 28;
		
		public static readonly int bad_elephant_reksio = 29;
		public static readonly int bad_elephant_manuel = 30;
		
		public static readonly int grota_weza_wejscie = 31;
		public static readonly int grota_weza_wyjscie = 32;
		
		public static readonly int wyplucie_przez_weza = 33;
		
		/// <summary>
		/// This block starts at 51 rather than 34, so the values 34 to 50 are left unused in this
		/// class.
		/// </summary>
		public static readonly int zasoby = 51;
		public static readonly int proba1 = 52;
		public static readonly int proba2 = 53;
		public static readonly int proba3 = 54;
		
		/// <summary>
		/// Each hint value is 10000 plus its suffix, for example hint23 = 10000 + 23 = 10023. This
		/// keeps every hint far above the other cutscene values.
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
		public static readonly int hint17 = 10017;
		public static readonly int hint18 = 10018;
		public static readonly int hint19 = 10019;
		public static readonly int hint20 = 10020;
		public static readonly int hint21 = 10021;
		public static readonly int hint22 = 10022;
		public static readonly int hint23 = 10023;
	}

	public class Animations {
		/// <summary>
		/// The two animation values are declared in reverse numeric order: wybuch is 1 and
		/// wysiegnik is 0.
		/// </summary>
		public static readonly int wybuch = 1;
		public static readonly int wysiegnik = 0;
	}

	public class Colliders {
		/// <summary>
		/// The collider values form the unbroken range 0 to 10, ending with zapas3 at 10, so a new
		/// collider would take 11.
		/// </summary>
		public static readonly int beczka1 = 0;
		public static readonly int beczka2 = 1;
		public static readonly int miotla = 2;
		public static readonly int rura = 3;
		public static readonly int slon = 4;
		public static readonly int talerz1 = 5;
		public static readonly int talerz2 = 6;
		public static readonly int wioskaGrota = 7;
		
		public static readonly int pralka = 8;
		public static readonly int miska = 9;
		public static readonly int zapas3 = 10;
	}
}
