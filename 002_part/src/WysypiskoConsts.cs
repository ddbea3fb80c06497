/// <summary>
/// Holds the integer identifiers that one scene's code reads, sorted into nested classes by kind:
/// paths, objects, cutscenes, colliders, animations, walking nodes and materials. No logic runs
/// here; every member is a public static readonly int, reached through names such as
/// WysypiskoConsts.Objects.MainCamera. Because the fields are static readonly rather than const,
/// their values are set when each type is first initialized instead of being copied into callers at
/// compile time, and they cannot serve as case labels in a switch statement. Each nested class
/// starts its own numbering at zero, so the same number means different things in different groups.
/// </summary>
public class WysypiskoConsts
{
    /// <summary>
    /// Holds a single path identifier, Sciezka, at zero; like every value here it only has meaning
    /// together with the class that holds it.
    /// </summary>
    public class Path
    {
        public static readonly int Sciezka = 0;
    }   
    
    /// <summary>
    /// Object identifiers climb from 0 upward, many of them in pairs where an action entry such as
    /// Use or Take is followed by a matching Look entry one higher, for example haczykTake 26 and
    /// haczykTakeLook 27.
    /// </summary>
    public class Objects
    {
        /// <summary>
        /// Has no initializer, so the language gives it the default value 0, which places it first
        /// in this sequence just before MainCamera at 1.
        /// </summary>
        public static readonly int KretesObject;
        public static readonly int MainCamera = 1;
        public static readonly int AlfredoObject = 2;
        public static readonly int AlfredoTalk = 3;
        public static readonly int LucindaObject = 4;
        public static readonly int LucindaTalk = 5;
        /// <summary>
        /// The valve entries cover the suffixes A to E with valves 1 and 2 for each, so ten Use and
        /// Look pairs fill 6 through 25; a Use value is 6 plus 4 times the suffix position (A is 0)
        /// plus 2 for valve 2, and its Look value is one higher, e.g. zawor2CUse = 6 + 4 × 2 + 2 =
        /// 16 and zawor2CUseLook = 17.
        /// </summary>
        public static readonly int zawor1AUse = 6;
        public static readonly int zawor1AUseLook = 7;
        public static readonly int zawor2AUse = 8;
        public static readonly int zawor2AUseLook = 9;
        public static readonly int zawor1BUse = 10;
        public static readonly int zawor1BUseLook = 11;
        public static readonly int zawor2BUse = 12;
        public static readonly int zawor2BUseLook = 13;
        public static readonly int zawor1CUse = 14;
        public static readonly int zawor1CUseLook = 15;
        public static readonly int zawor2CUse = 16;
        public static readonly int zawor2CUseLook = 17;
        public static readonly int zawor1DUse = 18;
        public static readonly int zawor1DUseLook = 19;
        public static readonly int zawor2DUse = 20;
        public static readonly int zawor2DUseLook = 21;
        public static readonly int zawor1EUse = 22;
        public static readonly int zawor1EUseLook = 23;
        public static readonly int zawor2EUse = 24;
        public static readonly int zawor2EUseLook = 25;        
        public static readonly int haczykTake = 26;
        public static readonly int haczykTakeLook = 27;
        public static readonly int slady1Use = 28;
        public static readonly int slady2Use = 29;
        public static readonly int klapaUse = 30;
        public static readonly int klapaUseLook = 31;
        public static readonly int kamienieUse = 32;
        public static readonly int kamienieUseLook = 33;
        public static readonly int sprejTake = 34;
        public static readonly int sprejTakeLook = 35;
        public static readonly int znakTake = 36;
        public static readonly int znakTakeLook = 37;
        public static readonly int syrenaTake = 36;
        public static readonly int syrenaTakeLook = 37;
        public static readonly int barakowoz = 38;
        public static readonly int sladBarakowozUse = 39;
        /// <summary>
        /// Entry points come in numbered sets: enter0 to enter2 take 40 to 42, then each following
        /// prefix gets a pair of entries from 43 to 52, such as farmaEnter0 49 and farmaEnter1 50.
        /// </summary>
        public static readonly int enter0 = 40;
        public static readonly int enter1 = 41;
        public static readonly int enter2 = 42;
        public static readonly int normalEnter0 = 43;
        public static readonly int normalEnter1 = 44;
        public static readonly int sortowniaEnter0 = 45;
        public static readonly int sortowniaEnter1 = 46;
        public static readonly int ruchOporuEnter0 = 47;
        public static readonly int ruchOporuEnter1 = 48;
        public static readonly int farmaEnter0 = 49;
        public static readonly int farmaEnter1 = 50;
        public static readonly int zsypEnter0 = 51;
        public static readonly int zsypEnter1 = 52;
        public static readonly int zawal = 53;
        /// <summary>
        /// obwieszczenie_talk and obwieszczenie_look sit six apart at 55 and 61, and drzwi_open
        /// follows six later at 67; the values between them carry no names in this class.
        /// </summary>
        public static readonly int obwieszczenie_talk = 55;
        public static readonly int obwieszczenie_look = 61;
        public static readonly int drzwi_open = 67;
        public static readonly int plakatTake = 68;
        public static readonly int plakatTakeLook = 69;
        public static readonly int fernandoWy = 70;
        public static readonly int straznik1Wy = 71;
        public static readonly int straznik2Wy = 72;
        public static readonly int alfredoStart = 73;
        public static readonly int fernandoStart = 74;
        public static readonly int straznik1Start = 75;
        public static readonly int straznik2Start = 76;
        public static readonly int straznik1Lapie = 77;
        public static readonly int straznik2Lapie = 78;
        /// <summary>
        /// The four walk entries are consecutive, so walk_n equals 78 + n, e.g. walk_3 = 81.
        /// </summary>
        public static readonly int walk_1 = 79;
        public static readonly int walk_2 = 80;
        public static readonly int walk_3 = 81;
        public static readonly int walk_4 = 82;
        public static readonly int przyslonka = 83;
        public static readonly int dooranim = 84;
        public static readonly int rozbityWezel = 85;
        public static readonly int ReksioObject = 86;
        public static readonly int reksioAnim = 87;
        public static readonly int reksioEnd = 88;
        public static readonly int reksio2 = 89;
        public static readonly int reksio3 = 90;
        public static readonly int kretesStart = 89;
        public static readonly int alfredoNormalStart = 90;
        public static readonly int lucindaStart = 91;
    }
 
    /// <summary>
    /// Cutscene identifiers are not contiguous: the numbers jump in several places, such as from 41
    /// to 44, from 70 to 73 and from 88 to 91, so callers should use these names rather than step
    /// to a neighbouring value.
    /// </summary>
    public class Cutscenes
    {
        public static readonly int haczyk_take = 0;
        public static readonly int sprej_take = 1;
        public static readonly int piwnica_use = 2;
        public static readonly int slady_stop_1 = 3;
        public static readonly int slady_stop_2 = 4;
        public static readonly int klapa_use = 5;
        public static readonly int sortownia_use = 6;
        public static readonly int kamienie_use = 7;
        /// <summary>
        /// Per-valve cutscenes run as open and close pairs from 8 to 27, open on the even number
        /// and close on the next odd one, in the order 1A, 2A, 1B, 2B and so on; zawor_2B_open is 8
        /// + 2 × 3 = 14 because 2B is fourth in that order, and zawor_2B_close is 15.
        /// </summary>
        public static readonly int zawor_1A_open = 8;
        public static readonly int zawor_1A_close = 9;
        public static readonly int zawor_2A_open = 10;
        public static readonly int zawor_2A_close = 11;
        public static readonly int zawor_1B_open = 12;
        public static readonly int zawor_1B_close = 13;
        public static readonly int zawor_2B_open = 14;
        public static readonly int zawor_2B_close = 15;
        public static readonly int zawor_1C_open = 16;
        public static readonly int zawor_1C_close = 17;
        public static readonly int zawor_2C_open = 18;
        public static readonly int zawor_2C_close = 19;
        public static readonly int zawor_1D_open = 20;
        public static readonly int zawor_1D_close = 21;
        public static readonly int zawor_2D_open = 22;
        public static readonly int zawor_2D_close = 23;
        public static readonly int zawor_1E_open = 24;
        public static readonly int zawor_1E_close = 25;
        public static readonly int zawor_2E_open = 26;
        public static readonly int zawor_2E_close = 27;
        /// <summary>
        /// These ten entries use the bare suffixes A to E, again open on even and close on odd from
        /// 28 to 37, so a suffix at position p opens at 28 + 2p, e.g. zawor_C_open = 28 + 4 = 32.
        /// </summary>
        public static readonly int zawor_A_open = 28;
        public static readonly int zawor_A_close = 29;
        public static readonly int zawor_B_open = 30;
        public static readonly int zawor_B_close = 31;
        public static readonly int zawor_C_open = 32;
        public static readonly int zawor_C_close = 33;
        public static readonly int zawor_D_open = 34;
        public static readonly int zawor_D_close = 35;
        public static readonly int zawor_E_open = 36;
        public static readonly int zawor_E_close = 37;
        public static readonly int kapanie_start = 38;
        public static readonly int kapanie_stop = 39;
        public static readonly int zawor_sukces = 40;
        public static readonly int zawory_nie_dotykac = 41;
        /// <summary>
        /// The twelve talk entries are consecutive, so alfredo_talk_n equals 44 + n, e.g.
        /// alfredo_talk_7 = 51 and alfredo_talk_11 = 55.
        /// </summary>
        public static readonly int alfredo_talk_0 = 44;
        public static readonly int alfredo_talk_1 = 45;
        public static readonly int alfredo_talk_2 = 46;
        public static readonly int alfredo_talk_3 = 47;
        public static readonly int alfredo_talk_4 = 48;
        public static readonly int alfredo_talk_5 = 49;
        public static readonly int alfredo_talk_6 = 50;
        public static readonly int alfredo_talk_7 = 51;
        public static readonly int alfredo_talk_8 = 52;
        public static readonly int alfredo_talk_9 = 53;
        public static readonly int alfredo_talk_10 = 54;
        public static readonly int alfredo_talk_11 = 55;
        public static readonly int afredo_use_item = 56;
        public static readonly int kretes_enter = 57;
        public static readonly int kretes_normal_enter = 58;
        public static readonly int drzwi_open = 59;
        public static readonly int enter_ruch_oporu = 60;
        public static readonly int lucinda_okienko = 61;
        public static readonly int lucinda_talk_0 = 62;
        public static readonly int lucinda_talk_1 = 63;
        public static readonly int lucinda_talk_2 = 64;
        public static readonly int lucinda_bzdura = 65;
        public static readonly int lucinda_legitymacja = 66;
        public static readonly int lucinda_ser = 67;
        public static readonly int srubki_ok = 68;
        public static readonly int srubki_za_malo = 69;
        public static readonly int tunelnafarme = 70;
        public static readonly int tunelzfarmy = 73;
        public static readonly int slady_barakowozu = 75;
        public static readonly int plakat_take = 76;
        public static readonly int sortownia_exit = 77;
        public static readonly int sortownia_enter_first_time = 78;
        public static readonly int sortownia_enter = 79;
        public static readonly int sortownia_no_more = 80;
        public static readonly int znak_use = 81;
        public static readonly int znak_take = 82;
        public static readonly int episode5enter = 83;
        public static readonly int episode5reksio0= 84;
        public static readonly int episode5reksio1 = 85;
        public static readonly int episode5reksio2 = 86;
        public static readonly int episode5reksio3 = 87;
        public static readonly int episode5reksio4 = 88;
        /// <summary>
        /// Values 89 and 90 are skipped between the last episode5reksio entry and this one, and
        /// kretes_enter_zsyp and kretes_exit_zsyp follow at 92 and 93.
        /// </summary>
        public static readonly int kretes_exit_ruch_oporu = 91;
        public static readonly int kretes_enter_zsyp = 92;
        public static readonly int kretes_exit_zsyp = 93;
        /// <summary>
        /// The two obwieszczenie talk cutscenes sit six apart at 100 and 106, the same spacing as
        /// the obwieszczenie object entries, with no named values between them.
        /// </summary>
        public static readonly int epizod5_obwieszczenie_1_Wysypisko_talk_1 = 100;
        public static readonly int epizod5_obwieszczenie_1_Wysypisko_talk_2 = 106;
        /// <summary>
        /// Hint values start at 10001 and end at 10015, far above every other cutscene value here
        /// (the highest below them is 106), so hintN equals 10000 + N, e.g. hint12 = 10012.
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
    }
   
    /// <summary>
    /// Collider identifiers run consecutively from 0 to 23, then jump from obwieszczenie_start at
    /// 23 to obwieszczenie_end at 28 before drzwi_close at 29.
    /// </summary>
    public class Colliders
    {
        /// <summary>
        /// The ten valve colliders are numbered 1 to 10 instead of by suffix and pair, so zawor_n
        /// equals n − 1, e.g. zawor_10 = 9.
        /// </summary>
        public static readonly int zawor_1 = 0;
        public static readonly int zawor_2 = 1;
        public static readonly int zawor_3 = 2;
        public static readonly int zawor_4 = 3;
        public static readonly int zawor_5 = 4;
        public static readonly int zawor_6 = 5;
        public static readonly int zawor_7 = 6;
        public static readonly int zawor_8 = 7;
        public static readonly int zawor_9 = 8;
        public static readonly int zawor_10 = 9;
        /// <summary>
        /// The two klapa colliders take separate values, 12 for klapaOtwarta and 13 for
        /// klapaZamknieta, so each of the two names maps to its own collider.
        /// </summary>
        public static readonly int haczyk = 10;
        public static readonly int kamienie = 11;
        public static readonly int klapaOtwarta = 12;
        public static readonly int klapaZamknieta = 13;
        public static readonly int plakat = 14;
        public static readonly int sprej = 15;
        public static readonly int syrena = 16;
        public static readonly int znak = 17;
        public static readonly int sladBarakowozu = 18;
        public static readonly int sladStop1 = 19;
        public static readonly int sladStop2 = 20;
        public static readonly int sortowania = 21;
        public static readonly int farma = 22;
        /// <summary>
        /// obwieszczenie_start and obwieszczenie_end mark the two ends of a span from 23 to 28
        /// whose inner values 24 to 27 have no names of their own.
        /// </summary>
        public static readonly int obwieszczenie_start = 23;
        public static readonly int obwieszczenie_end = 28;
        public static readonly int drzwi_close = 29;
    }
  
    public class Animations
    {
        /// <summary>
        /// The five chlust entries take 0 to 4 and use the same A to E suffixes as the valve
        /// groups, so chlustX equals the suffix position, e.g. chlustD = 3; kapanie and drzwi
        /// follow at 5 and 6.
        /// </summary>
        public static readonly int chlustA = 0;
        public static readonly int chlustB = 1;
        public static readonly int chlustC = 2;
        public static readonly int chlustD = 3;
        public static readonly int chlustE = 4;
        public static readonly int kapanie = 5;
        public static readonly int drzwi = 6;
    }
  
    /// <summary>
    /// IDENTYFIKATORY PUNKTÓW P£YNNEGO CHODZENIA WED£UG POSTACI
    /// </summary>
    public class Nodes
    {
        /// <summary>
        /// Nodes come in fours per prefix, al_enter at 0 to 3 and fe_enter at 4 to 7, so fe_enter_k
        /// equals 4 + k; kr_ro_enter has only two nodes, at 8 and 9.
        /// </summary>
        public static readonly int al_enter_0 = 0;
        public static readonly int al_enter_1 = 1;
        public static readonly int al_enter_2 = 2;
        public static readonly int al_enter_3 = 3;
        public static readonly int fe_enter_0 = 4;
        public static readonly int fe_enter_1 = 5;
        public static readonly int fe_enter_2 = 6;
        public static readonly int fe_enter_3 = 7;
        public static readonly int kr_ro_enter_0 = 8;
        public static readonly int kr_ro_enter_1 = 9;
    }
    public class Materials
    {
        /// <summary>
        /// Three material identifiers numbered 0 to 2, in the order zawor_otwarty,
        /// zawor_przejsciowy, zawor_zamkniety.
        /// </summary>
        public static readonly int zawor_otwarty = 0;
        public static readonly int zawor_przejsciowy = 1;
        public static readonly int zawor_zamkniety = 2;
    }
}
