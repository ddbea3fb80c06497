/*
 * Builds the scripted Lucinda conversations for the Wysypisko scene, plus a valve cheat. Each
 * Create...Cutscene method fills an ordered Cutscene array and wraps it, with the given id, in a
 * RootCutscene flagged Blocker, and array order is playback order. All but one open with SetBreak,
 * an NPCMoveCutscene for Kretes and a SetBreak that enables fast forward. Then they alternate
 * ActorAnimation and speech steps keyed to the same speech event, and end by disabling fast
 * forward; six also fire AdventureTrigger events and QuickSave. CheatZawory reads ManagerScript
 * triggers and starts valve cutscenes through CutsceneScript, and OnCheatsGUI_Ep2 exposes it as a
 * button.
 */
using UnityEngine;

public partial class WysypiskoScript : BaseAdventureScene {

    #region Cutsceny

    #region Step 0
    /// <summary>
    /// Builds the first and longest Lucinda conversation, which opens the episode's task list. Its
    /// closing group fires the Start trigger of five tasks (Zalacznik, Szczepienie, Srubki,
    /// Legitymacja, ZdobycSer) and only then BounceTaskUI, so the task UI is nudged after every
    /// Start event has been sent. The id is handed straight to the RootCutscene and is not used
    /// otherwise.
    /// </summary>
    private RootCutscene CreateLucindaTalk0Cutscene(int id) {
        // Steps run in array order: SetBreak, the NPCMoveCutscene for Kretes with LucindaTalk and
        // LucindaObject, then a second SetBreak that also enables fast forward, so fast forward is
        // switched on only once the move step is passed. Each ActorAnimation takes the same speech
        // event as the speech step right after it. Lines such as lu_ws081 and lu_ws091 have no
        // animation step and follow the previous speech directly. In the kr_ws080 Nuda2 clip,
        // 2-0.5f evaluates to 1.5f. Only the first ActorAnimation lacks FastForwardMarker.
        Cutscene[] cutscenes = new Cutscene[]
        {
            new CutsceneCommandGroup(CutsceneCommandType.SetBreak),
            new NPCMoveCutscene(AdventureItemType.Kretes, WysypiskoConsts.Objects.LucindaTalk, WysypiskoConsts.Objects.LucindaObject),
            new CutsceneCommandGroup(CutsceneCommandType.SetBreak, CutsceneCommandType.EnableFastForward),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws078,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws078, CutsceneFlags.Blocker),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws079,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie, 2),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeItem)),
            CutsceneHelpers.LucindaWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws079, CutsceneFlags.Blocker),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws080,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2, 2, 2-0.5f), //kopiowanie 0.5 sek wczesniejsze
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.GiveItem)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws080, CutsceneFlags.Blocker),
            CutsceneHelpers.LucindaWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws081, CutsceneFlags.Blocker),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws082,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws082, CutsceneFlags.Blocker),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws083,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.LucindaWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws083, CutsceneFlags.Blocker),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws084,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws084, CutsceneFlags.Blocker),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws085,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.LucindaWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws085, CutsceneFlags.Blocker),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws086,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws086, CutsceneFlags.Blocker),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws087,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
            CutsceneHelpers.LucindaWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws087, CutsceneFlags.Blocker),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws088,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws088, CutsceneFlags.Blocker),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws089,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.LucindaWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws089, CutsceneFlags.Blocker),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws090a,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws090a, CutsceneFlags.Blocker),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws090b,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2, 2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws090b, CutsceneFlags.Blocker),
            CutsceneHelpers.LucindaWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws091, CutsceneFlags.Blocker),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_ZalacznikTask_Start),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_SzczepienieTask_Start),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_SrubkiTask_Start),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_LegitymacjaTask_Start),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_ZdobycSerTask_Start),
                new CutsceneCommand(CutsceneCommandType.BounceTaskUI)
            ),
            new CutsceneCommandGroup(CutsceneCommandType.QuickSave)
        };

        // The root is flagged Blocker here and in every other conversation in this file, and the
        // speech steps inside also pass Blocker, except in the Zalacznik conversation.
        RootCutscene rootCutscene = new RootCutscene(id, CutsceneFlags.Blocker, cutscenes);
        return rootCutscene;
    }
    #endregion

    #region Step 1
    /// <summary>
    /// Short follow-up with one Kretes line (kr_ws092) and one Lucinda reply (lu_ws093). It fires
    /// no trigger, touches no item UI and has no QuickSave, so from this code it changes no task
    /// state; it only ends by switching fast forward off.
    /// </summary>
    private RootCutscene CreateLucindaTalk1Cutscene(int id) {
        // Same three-step opening as the first conversation. The closing group holds only
        // EnableFastForward set to false, marked with FastForwardMarker.
        Cutscene[] cutscenes = new Cutscene[]
        {
            new CutsceneCommandGroup(CutsceneCommandType.SetBreak),
            new NPCMoveCutscene(AdventureItemType.Kretes, WysypiskoConsts.Objects.LucindaTalk, WysypiskoConsts.Objects.LucindaObject),
            new CutsceneCommandGroup(CutsceneCommandType.SetBreak, CutsceneCommandType.EnableFastForward),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws092,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws092, CutsceneFlags.Blocker),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws093,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2)),
            CutsceneHelpers.LucindaWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws093, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false))
        };

        RootCutscene rootCutscene = new RootCutscene(id, CutsceneFlags.Blocker, cutscenes);
        return rootCutscene;
    }
    #endregion

    #region Sruble
    #region Step 1
    /// <summary>
    /// Hands over ZaswiadczenieOSzczepieniu. After kr_ws094 and lu_ws095, the item is removed from
    /// the UI with RemoveItemUI before Verb_E2_SzczepienieTask_Done fires. A separate QuickSave
    /// group runs after that.
    /// </summary>
    private RootCutscene CreateLucindaTalk2Cutscene(int id) {
        // Here the first ActorAnimation already carries FastForwardMarker. Its clips are Gada2
        // with arguments 2, 2 and then GiveItem, and lu_ws095 follows the Kretes line without an
        // animation step of its own.
        Cutscene[] cutscenes = new Cutscene[]
        {
            new CutsceneCommandGroup(CutsceneCommandType.SetBreak),
            new NPCMoveCutscene(AdventureItemType.Kretes, WysypiskoConsts.Objects.LucindaTalk, WysypiskoConsts.Objects.LucindaObject),
            new CutsceneCommandGroup(CutsceneCommandType.SetBreak, CutsceneCommandType.EnableFastForward),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws094,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2,2),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.GiveItem)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws094, CutsceneFlags.Blocker),
            CutsceneHelpers.LucindaWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws095, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.ZaswiadczenieOSzczepieniu),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_SzczepienieTask_Done)
            ),
            new CutsceneCommandGroup(CutsceneCommandType.QuickSave)
        };

        // The RootCutscene gets the caller's id unchanged; nothing in this method checks it.
        RootCutscene rootCutscene = new RootCutscene(id, CutsceneFlags.Blocker, cutscenes);
        return rootCutscene;
    }
    #endregion

    #region Step 2
    /// <summary>
    /// Success branch of the Srubki handover. It fires Verb_E2_SrubkiTask_Done and then removes
    /// Srubki from the UI, the reverse of the remove-then-trigger order used for the other items,
    /// and QuickSaves afterwards. This method and CreateLucindaSrobkiZaMaloCutscene each only build
    /// a cutscene for a given id, and nothing in this file picks between them.
    /// </summary>
    private RootCutscene CreateLucindaSrobkiOKCutscene(int id) {
        // Same opening as the other handovers, then the kr_ws113 line with Gada2 (2, 2) and
        // GiveItem clips, and the lu_ws114 reply without its own animation step.
        Cutscene[] cutscenes = new Cutscene[]
        {
            new CutsceneCommandGroup(CutsceneCommandType.SetBreak),
            new NPCMoveCutscene(AdventureItemType.Kretes, WysypiskoConsts.Objects.LucindaTalk, WysypiskoConsts.Objects.LucindaObject),
            new CutsceneCommandGroup(CutsceneCommandType.SetBreak, CutsceneCommandType.EnableFastForward),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws113,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2, 2),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.GiveItem)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws113, CutsceneFlags.Blocker),
            CutsceneHelpers.LucindaWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws114, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_SrubkiTask_Done),
                new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.Srubki)
            ),
            new CutsceneCommandGroup(CutsceneCommandType.QuickSave)
        };

        RootCutscene rootCutscene = new RootCutscene(id, CutsceneFlags.Blocker, cutscenes);
        return rootCutscene;
    }

    /// <summary>
    /// Counterpart to the success branch, with kr_ws111 and lu_ws112. It ends by only disabling
    /// fast forward: Srubki stays in the UI, no trigger fires and there is no QuickSave, so the
    /// Srubki task state is left as it was.
    /// </summary>
    private RootCutscene CreateLucindaSrobkiZaMaloCutscene(int id) {
        // The first ActorAnimation here has only DontRepeat, without FastForwardMarker, matching
        // the first line of most other conversations.
        Cutscene[] cutscenes = new Cutscene[]
        {
            new CutsceneCommandGroup(CutsceneCommandType.SetBreak),
            new NPCMoveCutscene(AdventureItemType.Kretes, WysypiskoConsts.Objects.LucindaTalk, WysypiskoConsts.Objects.LucindaObject),
            new CutsceneCommandGroup(CutsceneCommandType.SetBreak, CutsceneCommandType.EnableFastForward),

            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws111,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2, 2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws111, CutsceneFlags.Blocker),
            CutsceneHelpers.LucindaWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws112, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            )
        };

        RootCutscene rootCutscene = new RootCutscene(id, CutsceneFlags.Blocker, cutscenes);
        return rootCutscene;
    }
    #endregion

    #region Bzdura - odrzucone srubki
    /// <summary>
    /// Three-line exchange kr_ws108, lu_ws109, kr_ws110. Like the short follow-ups, it changes no
    /// item or trigger and has no QuickSave. Kretes is animated with Gada2 (2, 2) even during
    /// Lucinda's line lu_ws109, and ends on Bad1 for kr_ws110.
    /// </summary>
    private RootCutscene CreateLucindaBzduraCutscene(int id) {
        Cutscene[] cutscenes = new Cutscene[]
        {
            new CutsceneCommandGroup(CutsceneCommandType.SetBreak),
            new NPCMoveCutscene(AdventureItemType.Kretes, WysypiskoConsts.Objects.LucindaTalk, WysypiskoConsts.Objects.LucindaObject),
            new CutsceneCommandGroup(CutsceneCommandType.SetBreak, CutsceneCommandType.EnableFastForward),

            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws108,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2, 2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws108, CutsceneFlags.Blocker),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws109,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2, 2)),
            CutsceneHelpers.LucindaWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws109, CutsceneFlags.Blocker),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws110,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws110, CutsceneFlags.Blocker),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false))
        };

        RootCutscene rootCutscene = new RootCutscene(id, CutsceneFlags.Blocker, cutscenes);
        return rootCutscene;
    }
    #endregion
    #endregion

    #region Ser
    #region Use Ser 1
    /// <summary>
    /// Ser handover. After the kr_ws223 to lu_ws228 exchange, the closing group removes Ser from
    /// the UI and fires Verb_E2_ZdobycSerTask_Done, and then QuickSave runs. lu_ws226 has no
    /// animation step, so no Kretes clip is set for that line.
    /// </summary>
    private RootCutscene CreateEpizod2LucindaUseSer1Cutscene(int id) {
        // In the kr_ws227 step, the UseGround clip gets 30*0.02f, which evaluates to 0.6f per the
        // multiply-by-0.02 note beside it, and Drapie plays after it. Every animated step here
        // animates Kretes, including during Lucinda's lines.
        Cutscene[] cutscenes = new Cutscene[]
        {
            new CutsceneCommandGroup(CutsceneCommandType.SetBreak),
            new NPCMoveCutscene(AdventureItemType.Kretes, WysypiskoConsts.Objects.LucindaTalk, WysypiskoConsts.Objects.LucindaObject),
            new CutsceneCommandGroup(CutsceneCommandType.SetBreak, CutsceneCommandType.EnableFastForward),

            //WYSYPISKO_223 Esud	Zdolam Lucindzie dac.
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws223,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.GiveItem),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws223, CutsceneFlags.Blocker),
            
            //WYSYPISKO_224	Lucinda	No chodźmy! Ale się powkurzają!	1	Wysypisko / TYLKO Wyjście do Ulicy.
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws224,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.LucindaWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws224, CutsceneFlags.Blocker),

            //WYSYPISKO_225	Esud	Lucindo, chwila..		1	Wysypisko
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws225,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws225, CutsceneFlags.Blocker),

            //WYSYPISKO_226	Lucinda		Co jest?.	1	Wysypisko
            CutsceneHelpers.LucindaWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws226, CutsceneFlags.Blocker),

            //WYSYPISKO_227	Esud	No jestem. Chyba.	1	Wysypisko
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws227,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseGround, 30*0.02f), //klatki*0.02
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws227, CutsceneFlags.Blocker),

            //WYSYPISKO_228	Lucinda		Esud?
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws228,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.LucindaWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws228, CutsceneFlags.Blocker),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.Ser),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_ZdobycSerTask_Done)
            ),
            new CutsceneCommandGroup(CutsceneCommandType.QuickSave)
        };

        // Same Blocker root as the other handovers.
        RootCutscene rootCutscene = new RootCutscene(id, CutsceneFlags.Blocker, cutscenes);
        return rootCutscene;
    }
    #endregion
    #endregion

    #region Legitymacja
    #region Legitymacja 1
    /// <summary>
    /// Legitymacja handover: four lines from kr_ws101 to lu_ws104. Then Legitymacja is removed from
    /// the UI, Verb_E2_LegitymacjaTask_Done fires and QuickSave follows. lu_ws102 has no animation
    /// step.
    /// </summary>
    private RootCutscene CreateLucindaLegitymacjaCutscene(int id) {
        // The first line animates Kretes with Gada2 (2, 2) and carries only DontRepeat. Later
        // animation steps add FastForwardMarker, and kr_ws103 uses LookDown.
        Cutscene[] cutscenes = new Cutscene[]
        {
            new CutsceneCommandGroup(CutsceneCommandType.SetBreak),
            new NPCMoveCutscene(AdventureItemType.Kretes, WysypiskoConsts.Objects.LucindaTalk, WysypiskoConsts.Objects.LucindaObject),
            new CutsceneCommandGroup(CutsceneCommandType.SetBreak, CutsceneCommandType.EnableFastForward),

            //WYSYPISKO_101	Kretes		EEEEE siema siema.	1	Wysypisko / Prywatna
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws101,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2, 2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws101, CutsceneFlags.Blocker),

            //WYSYPISKO_102	Lucinda		Kim jesteś, co ty tu robisz?	1	Wysypisko / Wyjście do Pola 2
            CutsceneHelpers.LucindaWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws102, CutsceneFlags.Blocker),

            //WYSYPISKO_103	Kretes		Ja kurcze.. Eh.. niektórzy mnie znają jako Kreta. Szmuglernika.	1	Wysypisko / Wyjście do Pola 2
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws103,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws103, CutsceneFlags.Blocker),

            //WYSYPISKO_104	Lucinda		Anieli mówili, że znam, ale nie wiedziałam że znaczy tyle. Czego potrzebujesz?
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws104,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.LucindaWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws104, CutsceneFlags.Blocker),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.Legitymacja),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_LegitymacjaTask_Done)
            ),
            new CutsceneCommandGroup(CutsceneCommandType.QuickSave)
        };

        RootCutscene rootCutscene = new RootCutscene(id, CutsceneFlags.Blocker, cutscenes);
        return rootCutscene;
    }
    #endregion
    #endregion

    #region Zalacznici
    #region Step 1
    /// <summary>
    /// Unlike every other conversation in this file, this one has no SetBreak, NPCMoveCutscene or
    /// EnableFastForward step at the start, and its speech comes from the Farma sound events rather
    /// than the Wysypisko ones. It still ends with EnableFastForward set to false. It refreshes the
    /// Ser and Glejt entries with UpdateItemUI instead of removing them, fires
    /// Verb_E2_ZalacznikTask_Done and QuickSaves.
    /// </summary>
    private RootCutscene CreateEpizod2LucindaPoZalacznikachCutscene(int id) {
        // Each line pairs an ActorAnimation flagged only FastForwardMarker, without DontRepeat,
        // with a speech helper called without a flags argument. Lucinda's lines animate LucindaWy
        // with LucindaAnimations.Gada and Kretes's lines use Gada1, so both actors are animated,
        // unlike the Wysypisko conversations, where only Kretes is.
        Cutscene[] cutscenes = new Cutscene[]
        {
            //FARMA_054	Lucinda	Ależ jesteś uparty. Nie sądziłam że aż tak presją się nie poddasz. No, ale dobrze ... to właściwie nie powinno nikomu zaszkodzić ...
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.FarmaSpeech.Farma.lu_fa054,
                new AnimationClipInfo(AdventureItemType.LucindaWy, LucindaAnimations.Gada)),
            CutsceneHelpers.LucindaWySpeechCutscene(SoundSystemEvents.FarmaSpeech.Farma.lu_fa054),

            //FARMA_055	Esud	Jak wiele ... ?
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.FarmaSpeech.Farma.kr_fa055,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.FarmaSpeech.Farma.kr_fa055),

            //FARMA_056	Lucinda	Co tylko zechcesz ... dam ci stutisiąc ... ale pod warunkiem, że ... 
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.FarmaSpeech.Farma.lu_fa056,
                new AnimationClipInfo(AdventureItemType.LucindaWy, LucindaAnimations.Gada)),
            CutsceneHelpers.LucindaWySpeechCutscene(SoundSystemEvents.FarmaSpeech.Farma.lu_fa056), //0:04

            //FARMA_057	Esud	Podaj warunki ...
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.FarmaSpeech.Farma.kr_fa057,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.FarmaSpeech.Farma.kr_fa057),

            //FARMA_058	Lucinda	Przynieś mi kilka załączników do legitymacji rolniczej
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.FarmaSpeech.Farma.lu_fa058,
                new AnimationClipInfo(AdventureItemType.LucindaWy, LucindaAnimations.Gada)),
            CutsceneHelpers.LucindaWySpeechCutscene(SoundSystemEvents.FarmaSpeech.Farma.lu_fa058),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Ser),
                new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Glejt),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_ZalacznikTask_Done)
            ),
            new CutsceneCommandGroup(CutsceneCommandType.QuickSave)
        };

        // The root still carries Blocker even though the inner speech steps pass no flags.
        RootCutscene rootCutscene = new RootCutscene(id, CutsceneFlags.Blocker, cutscenes);
        return rootCutscene;
    }
    #endregion
    #endregion
    #endregion
    #region Cheat

    /// <summary>
    /// Cheat shortcut for the Rury task. Only while Verb_E2_RuryTask_Start is on and
    /// Verb_E2_RuryTask_Done is off, it runs the close cutscene for each Zawor valve that is
    /// currently Opened. It returns true whenever that trigger condition holds, even if no valve is
    /// open and nothing plays. Otherwise it returns false without touching any state.
    /// </summary>
    private bool CheatZawory()
    {
        // Both trigger checks go through ManagerScript. If either fails, nothing below runs and
        // GlobalBreakLock keeps its previous value.
        if (ManagerScript.TriggerEnabled(AdventureTrigger.Verb_E2_RuryTask_Start) &&
            !ManagerScript.TriggerEnabled(AdventureTrigger.Verb_E2_RuryTask_Done))
        {
            // Set before any cutscene is started or queued, and not reset anywhere in this method.
            CutsceneScript.GlobalBreakLock = true;
            // Records whether the first open valve has been handled, so only that one is started
            // directly and every later one is queued.
            bool started = false;
            // Fetched by AdventureItemType.ZaworyWysypisko. Its zawory array holds the individual
            // valves, indexed from 0.
            Zawor zawory = ManagerScript.GetAdventureObject<Zawor>(AdventureItemType.ZaworyWysypisko);
            // The index i also selects the cutscene id, so array order decides the order in which
            // the close cutscenes are started and queued.
            for (int i = 0; i < zawory.zawory.Length; i++)
            {
                if (zawory.zawory[i].Opened)
                {
                    if (!started)
                    {
                        // Close cutscene ids are spaced two apart starting at zawor_1A_close:
                        // valve 0 uses zawor_1A_close, valve 1 uses +2 and valve 2 uses +4. With
                        // valves 0 and 2 open, valve 0's cutscene is started here, zawor_1A_close
                        // + 4 is queued below, and valve 1 is skipped.
                        CutsceneScript.PlayCutscene(WysypiskoConsts.Cutscenes.zawor_1A_close + 2*i);
                        started = true;
                    }
                    else
                    {
                        // Each open valve after the first is queued, in ascending index order,
                        // instead of being started.
                        CutsceneScript.QueueCutscene(WysypiskoConsts.Cutscenes.zawor_1A_close + 2*i);
                    }
                }
            }

            // Returned after the loop regardless of how many valves were open, including none.
            return true;
        }
        // Reached when the Rury task has not started or is already done.
        return false;
    }

    /// <summary>
    /// Draws the episode 2 cheat panel with Unity's immediate-mode GUILayout, so it has to be
    /// called from an OnGUI pass. The layout is rebuilt on each call, and the button click is
    /// handled in the same call that draws the button.
    /// </summary>
    protected void OnCheatsGUI_Ep2() {
        // The BeginHorizontal and BeginVertical calls must be closed by the End calls at the
        // bottom in reverse order, or GUILayout reports mismatched layout groups.
        GUILayout.BeginHorizontal();
        GUILayout.BeginVertical();
        GUILayout.Label("Alfredo");
        // GUILayout.Button returns true only for the GUI event in which the click registers, so
        // CheatZawory runs once per click, not on every repaint.
        if (GUILayout.Button("Zawory gotowe ( A )"))
        {
            // The message depends only on whether the Rury trigger condition held, not on how many
            // valve cutscenes were started.
            if (CheatZawory())
            {
                // cheatsMessage is a field outside this method, and it is only written here.
                cheatsMessage = "cheat ok";
            }
            else
            {
                cheatsMessage = "Cheat not available";
            }
        }

        // Closes the vertical group first and the horizontal one second, the reverse of the order
        // they were opened in.
        GUILayout.EndVertical();
        GUILayout.EndHorizontal();
    }

    #endregion
}
