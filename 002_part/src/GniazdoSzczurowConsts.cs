/// <summary>
/// Holds integer identifiers, grouped by nested class into separate numbering spaces for paths,
/// objects, colliders, animations, cutscenes and nodes. A caller picks the nested class that
/// matches the kind of id it needs and reads a field, and no field changes after type
/// initialization. Because each nested class numbers on its own, the same value or even the same
/// name carries different meaning in different classes: wajcha1 is 29 in Objects but 13 in
/// Colliders, and beczka1 is 25 in Colliders but 36 in Cutscenes. Every field is static readonly
/// rather than const, so values are fixed when the type initializes and cannot appear as case
/// labels in a switch.
/// </summary>
public class GniazdoSzczurowConsts
{
    public class Paths
    {
        /// <summary>
        /// Seven path ids run from 0 through 6 with no gaps. The _L and _P pairs for L1 and L2 take
        /// consecutive values, while L3 to L5 have one id each.
        /// </summary>
        public static readonly int L1_L = 0;
        public static readonly int L1_P = 1;
        public static readonly int L2_L = 2;
        public static readonly int L2_P = 3;
        public static readonly int L3 = 4;
        public static readonly int L4 = 5;
        public static readonly int L5 = 6;
    }

    public class Objects
    {
        /// <summary>
        /// MainCamera is 1, and ReksioObject has no initializer, so it holds the default 0. The
        /// next field jumps to 15, which leaves 2 through 14 unassigned in this class.
        /// </summary>
        public static readonly int MainCamera = 1;

        public static readonly int ReksioObject;
        /// <summary>
        /// From here ids climb by one with no gaps up to 55. Many items take a pair, an id and its
        /// Look counterpart one above it, such as kaczkaTake 15 and kaczkaTakeLook 16.
        /// </summary>
        public static readonly int kaczkaTake = 15;
        public static readonly int kaczkaTakeLook = 16;
        public static readonly int koloZebateUse = 17;
        public static readonly int koloZebateUseLook = 18;
        public static readonly int kompresorUse = 19;
        public static readonly int kompresorUseLook = 20;
        public static readonly int motylekUse = 21;
        public static readonly int motylekUseLook = 22;
        public static readonly int nozyczkiTake = 23;
        public static readonly int nozyczkiTakeLook = 24;
        public static readonly int otworUse = 25;
        public static readonly int otworUseLook = 26;
        public static readonly int plasterTake = 27;
        public static readonly int plasterTakeLook = 28;
        public static readonly int wajcha1 = 29;
        public static readonly int wajcha2 = 30;
        public static readonly int wajcha3 = 31;
        public static readonly int studniaCenter = 32;
        public static readonly int zaworUse = 33;
        public static readonly int zaworUseLook = 34;
        public static readonly int rexStart = 35;
        public static readonly int animationRootRexKlatka = 36;
        public static readonly int animationLina = 37;
        public static readonly int animationWskazowka = 38;
        public static readonly int zbiornikMalyWoda = 39;
        public static readonly int wodaSzyb = 40;
        public static readonly int strumienWodaSzyb = 41;
        public static readonly int motylekTake = 42;
        public static readonly int motylekTakeLook = 43;
        public static readonly int KrolObject = 44;
        public static readonly int SzczurObject = 45;
        public static readonly int beczkaPath1 = 46;
        public static readonly int beczkaPath2 = 47;
        public static readonly int beczkaPath3 = 48;
        public static readonly int beczkaPath4 = 49;
        public static readonly int beczkaPath5 = 50;
        public static readonly int beczkaPath6 = 51;
        public static readonly int kaczkaReksio = 52;
        public static readonly int oczySzczura = 53;
        public static readonly int krolStart = 54;
        public static readonly int szczurStart = 55;

    }
    public class Colliders
    {
        /// <summary>
        /// Collider ids start at 13 and run without gaps to 34, so they overlap numerically with
        /// ids in Objects, Animations and Cutscenes. A value is meaningful only together with this
        /// class.
        /// </summary>
        public static readonly int wajcha1 = 13;
        public static readonly int wajcha2 = 14;
        public static readonly int wajcha3 = 15;
        public static readonly int zawor = 16;
        public static readonly int plaster = 17;
        public static readonly int nozyczki = 18;
        public static readonly int motylek1 = 19;
        public static readonly int motylek2 = 20;
        public static readonly int kompresor = 21;
        public static readonly int kolo = 22;
        public static readonly int kaczka = 23;
        public static readonly int gasnica = 24;
        public static readonly int beczka1 = 25;
        public static readonly int beczka2 = 26;
        public static readonly int beczka3 = 27;
        public static readonly int beczka4 = 28;
        public static readonly int beczka5 = 29;
        public static readonly int beczka6 = 30;
        public static readonly int otwor = 31;
	
	
/// <summary>
/// These three continue the same sequence at 32 to 34, after otwor at 31, so they extend the
/// collider range rather than starting a new one.
/// </summary>
public static readonly int Flaga3Pom = 32;
public static readonly int Maszyna4Pom = 33;
public static readonly int Winda5Pom = 34;
	

    }
    public class Animations
    {

        /// <summary>
        /// Animation ids run 0 through 12. The six zamkniecie fields come first in three pairs, so
        /// zamkniecie11 and zamkniecie12 are 0 and 1, and zamkniecie31 and zamkniecie32 are 4 and
        /// 5.
        /// </summary>
        public static readonly int zamkniecie11 = 0;

        public static readonly int zamkniecie12 = 1;
        public static readonly int zamkniecie21 = 2;
        public static readonly int zamkniecie22 = 3;
        public static readonly int zamkniecie31 = 4;
        public static readonly int zamkniecie32 = 5;
        public static readonly int zawor = 6;
        public static readonly int strumyk1 = 7;
        public static readonly int strumyk2 = 8;
        public static readonly int wodaDol1 = 9;
        public static readonly int wodaDol2 = 10;
        public static readonly int wodaSzyb1 = 11;
        public static readonly int wodaSzyb2 = 12;
    }

    public class Cutscenes
    {
        /// <summary>
        /// reksio_enter has no initializer and so defaults to 0. That starts the cutscene sequence,
        /// which then climbs by one up to zlapanie_reksia at 53.
        /// </summary>
        public static readonly int reksio_enter;

        public static readonly int szczur_patrol = 1;
        public static readonly int zjazd_krola_1 = 2;
        public static readonly int zjazd_krola_2 = 3;
        public static readonly int zjazd_krola_3 = 4;
        public static readonly int krol_gada1 = 5;
        public static readonly int krol_gada2 = 6;
        public static readonly int krol_gada3 = 7;
        public static readonly int krol_gada4 = 8;
        public static readonly int rozmowa_krola_reksia = 9;
        public static readonly int pokrywa_1_open = 10;
        public static readonly int pokrywa_1_close = 11;
        public static readonly int pokrywa_2_open = 12;
        public static readonly int pokrywa_2_close = 13;
        public static readonly int pokrywa_3_open = 14;
        public static readonly int pokrywa_3_close = 15;
        public static readonly int motylek_take = 16;
        public static readonly int kaczka_take = 17;
        public static readonly int plaster_take = 18;
        public static readonly int nozyczki_take = 19;
        public static readonly int kaczka_ulatuje = 20;
        public static readonly int kaczka_plaser_mix = 21;
        public static readonly int kaczka_pompowanie = 22;
        public static readonly int motylekrura_fix = 23;
        public static readonly int zbiornik_oprozniam = 24;
        public static readonly int zbiornik_napelniam = 25;
        public static readonly int zbiornik_napelniam_krol = 26;
        public static readonly int zbiornik_napelniam_bez_kaczki = 27;
        public static readonly int odrzuca_kaczke = 28;
        public static readonly int uwalniam_krola_proba = 29;
        public static readonly int uwalniam_krola = 30;
        public static readonly int daje_kaczke = 31;
        public static readonly int krol_plywa = 32;
        public static readonly int krol_na_wolnosci = 33;
        public static readonly int zbiornik_maly_napelniam = 34;
        public static readonly int strumyk_plynie = 35;
        /// <summary>
        /// The six beczka cutscenes at 36 to 41 are followed by their exit counterparts at 42 to
        /// 47, so each beczkaNexit equals beczkaN plus 6, for example beczka3 38 and beczka3exit
        /// 44.
        /// </summary>
        public static readonly int beczka1 = 36;
        public static readonly int beczka2 = 37;
        public static readonly int beczka3 = 38;
        public static readonly int beczka4 = 39;
        public static readonly int beczka5 = 40;
        public static readonly int beczka6 = 41;
        public static readonly int beczka1exit = 42;
        public static readonly int beczka2exit = 43;
        public static readonly int beczka3exit = 44;
        public static readonly int beczka4exit = 45;
        public static readonly int beczka5exit = 46;
        public static readonly int beczka6exit = 47;
        public static readonly int beczka_check = 48;
        public static readonly int beczka_mem = 49;
        public static readonly int beczka_init = 50;
        public static readonly int gasnica = 51;
        public static readonly int restart_modulu = 52;
        public static readonly int zlapanie_reksia = 53;

        /// <summary>
        /// Door cutscenes sit in a separate block from 550 to 557, and the two directions between
        /// the same pair of numbers are adjacent. For example, door_0_1 is 550 and door_1_0 is 551,
        /// so in each of the four pairs the reverse direction is the next value.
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
        /// Hint ids form a third block above 10000, where each value is 10000 plus the number in
        /// the field name, so hint12 is 10012. They stay clear of the 0 to 53 and 550 to 557
        /// ranges, so no two Cutscenes fields share a value.
        /// </summary>
        public static readonly int hint1 = 10001;
        public static readonly int hint2 = 10002;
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

    public class Nodes
    {
        /// <summary>
        /// Nodes holds a single id, a1, set to 0. That is the same value as the first entries of
        /// Paths and Animations, such as Paths.L1_L and Animations.zamkniecie11, so it must be read
        /// through this class.
        /// </summary>
        public static readonly int a1 = 0;
    }

}
