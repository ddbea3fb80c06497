/*
 * Builds Kretes's cutscenes for objects in the RuchOporu scene, one factory per action; each takes
 * a cutscene id and returns a RootCutscene. Most pass the id, a walk anchor and a look anchor from
 * RuchOporuConsts.Objects, plus an ordered step list, to CreateROKretesWalkCutscene. The lever
 * lines, the lens mix and both elevator rides build the RootCutscene directly. Speech pairs an
 * ActorAnimation with CutsceneHelpers.KretesSpeechCutscene on the same sound event. A skippable
 * stretch is wrapped by enabling fast-forward before it and disabling it in a FastForwardMarker
 * group after it. State changes fire a TriggerEvent, often together with an item UI command, and
 * are often followed by a QuickSave group.
 */
using System.Collections;

public partial class RuchOporuScript : BaseAdventureScene {
    // ***** EPIZOD 2 - LUPA ************************************

    //********** EPIZOD 2 - WINDA1POM
    private RootCutscene CreateEpizod2Winda1PomTalk1Cutscene(int id) {
        // Kretes_Winda1Pom_talk is the walk anchor and Kretes_Winda1Pom_look the look anchor. The
        // kr_ro002 line plays with the LookUp and Bad1 clips, then an NPCMoveCutscene built from
        // KretesObject and MainCamera closes the list. The same sound event is passed to both the
        // ActorAnimation and KretesSpeechCutscene, so changing the line means changing both
        // arguments together.
        return CreateROKretesWalkCutscene(
               id,
               RuchOporuConsts.Objects.Kretes_Winda1Pom_talk,
               RuchOporuConsts.Objects.Kretes_Winda1Pom_look,

            /*1*/ new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro002,
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookUp),
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1)),
            /*2*/ CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro002),
                     /*3*/ new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(RuchOporuConsts.Objects.KretesObject, RuchOporuConsts.Objects.MainCamera))
               );
    }

    //*********** EPIZOD 2 - FLAGA ERROS 
    private RootCutscene CreateFlagaTalk1Cutscene(int id) {
        // Same shape as the Winda1Pom talk: flaga_talk and flaga_look anchors, the kr_dod62 event
        // on both speech steps with a single Gada2 clip, and the same closing NPCMoveCutscene
        // built from the KretesObject/MainCamera pair. No trigger or save follows, so it changes
        // no item or event state.
        return CreateROKretesWalkCutscene(
               id,
               RuchOporuConsts.Objects.flaga_talk,
               RuchOporuConsts.Objects.flaga_look,
               /*1*/ new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_dod62,
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
               /*2*/ CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_dod62),
                     /*3*/ new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(RuchOporuConsts.Objects.KretesObject, RuchOporuConsts.Objects.MainCamera))
               );
    }
    //********** EPIZOD 2 - LUPA
    private RootCutscene CreateEpizod2LupaTake1Cutscene(int id) {
        // Pick-up order: TakeMiddle2 plays, a 0.2 TimeBlocker separates it from the group that
        // fires Verb_ROLupaTake and refreshes the ROLupa inventory entry. Steps 4 to 7 wrap the
        // kr_ro090 comment between fast-forward on and the FastForwardMarker group that turns it
        // off. QuickSave is placed last, so it runs after the trigger and the UI update have both
        // been issued.
        return CreateROKretesWalkCutscene(
               id,
               RuchOporuConsts.Objects.lupa_place,
               RuchOporuConsts.Objects.lupa_look,

            /*1*/ new ActorAnimation(CutsceneFlags.Default, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeMiddle2)),
            /*2*/ new TimeBlocker(0.2f),
            /*3*/ new CutsceneCommandGroup(
                      new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ROLupaTake),
                      new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.ROLupa)
                  ),
            /*4*/ new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            /*5*/ new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro090,
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
            /*6*/ CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro090),
            /*7*/ new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
				    new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave))
               );
    }


    /// <summary>
    /// Counterpart of the lupa take on the same lupa_place and lupa_look anchors: UseMiddle
    /// replaces TakeMiddle2, Verb_ROLupaLezy fires, and RemoveItemUI replaces UpdateItemUI, so
    /// ROLupa is taken off the inventory UI. There is no speech and no fast-forward span before the
    /// closing QuickSave.
    /// </summary>
    private RootCutscene CreateLupaLezyCutscene(int id) {
        return CreateROKretesWalkCutscene(
               id,
               RuchOporuConsts.Objects.lupa_place,
               RuchOporuConsts.Objects.lupa_look,

            /*1*/ new ActorAnimation(CutsceneFlags.Default, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseMiddle)),
            /*2*/ new TimeBlocker(0.2f),
            /*3*/ new CutsceneCommandGroup(
                      new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ROLupaLezy),
                      new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.ROLupa)
                  ),
                    new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave))
               );
    }

    /// <summary>
    /// Reuses the lupa_place and lupa_look anchors instead of anchors of its own, so moving those
    /// scene objects also moves where this action is performed. UseUp plays, then
    /// Verb_ROZarowkaNaLampka fires and ROZarowka3Pom is removed from the inventory UI in the same
    /// group, then QuickSave.
    /// </summary>
    private RootCutscene CreateZarowkaNaLampaCutscene(int id) {
        return CreateROKretesWalkCutscene(
               id,
               RuchOporuConsts.Objects.lupa_place,
               RuchOporuConsts.Objects.lupa_look,

            /*1*/ new ActorAnimation(CutsceneFlags.Default, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseUp)),
            /*2*/ new TimeBlocker(0.2f),
            /*3*/ new CutsceneCommandGroup(
                      new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ROZarowkaNaLampka),
                      new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.ROZarowka3Pom)
                  ),
                    new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave))
               );
    }

    /// <summary>
    /// Unlike the lupa take, the speech comes first: fast-forward on, kr_ro091 with the Nuda4 and
    /// Konspira clips, then the marker group turning fast-forward off. The fast-forward span
    /// therefore closes before the TakeMiddle2 pick-up, the 0.2 wait, the Verb_ROSoczewkaTake
    /// trigger with the ROSoczewka UpdateItemUI, and the QuickSave.
    /// </summary>
    private RootCutscene CreateSoczewkaTakeCutscene(int id) {
        return CreateROKretesWalkCutscene(
               id,
               RuchOporuConsts.Objects.soczewka_take,
               RuchOporuConsts.Objects.soczewka_look,
               /*1*/ new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
               /*2*/ new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro091,
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4),
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira)),
               /*3*/ CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro091),
               /*4*/ new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                            new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),

               /*5*/ new ActorAnimation(CutsceneFlags.Default, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeMiddle2)),
               /*6*/ new TimeBlocker(0.2f),
               /*7*/ new CutsceneCommandGroup(
                      new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ROSoczewkaTake),
                      new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.ROSoczewka)
                  ),
                    new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave))
               );
    }

    /// <summary>
    /// Speech then item: kr_ro096 over UseUp inside the fast-forward span, then
    /// Verb_ROZarowka3Pom_Take and the UpdateItemUI for ROZarowka3Pom in one group, then QuickSave.
    /// CreateZarowkaTake2Cutscene shares these anchors but carries no trigger.
    /// </summary>
    private RootCutscene CreateZarowkaTakeCutscene(int id) {
        return CreateROKretesWalkCutscene(
               id,
               RuchOporuConsts.Objects.zarowka_take,
               RuchOporuConsts.Objects.zarowka_look,
               /*1*/ new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
               /*2*/ new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro096,
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseUp)),
               /*3*/ CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro096),
               /*4*/ new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                            new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
               /*5*/ new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ROZarowka3Pom_Take),
                    new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.ROZarowka3Pom)
                ),
                    new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave))
               );
    }

    /// <summary>
    /// Same zarowka_take/zarowka_look anchors and fast-forward span as CreateZarowkaTakeCutscene,
    /// with kr_ro095 over UseUp and Drapie. It ends at the marker group: no TriggerEvent, no item
    /// UI command and no QuickSave, so playing it fires no event and changes no item.
    /// </summary>
    private RootCutscene CreateZarowkaTake2Cutscene(int id) {
        return CreateROKretesWalkCutscene(
               id,
               RuchOporuConsts.Objects.zarowka_take,
               RuchOporuConsts.Objects.zarowka_look,
               /*1*/ new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
               /*2*/ new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro095,
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseUp),
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
               /*3*/ CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro095),
               /*4*/ new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                            new CutsceneCommand(CutsceneCommandType.EnableFastForward, false))
               );
    }


    //********** EPIZOD 2 - TOALETASEDES
    private RootCutscene CreateEpizod2ToaletaSedesTalk1Cutscene(int id) {
        // kr_ro003 plays over Bad2, Drapie and Nuda1 inside the fast-forward span.
        // Verb_ROToaletaSpluczka_Active is in its own group placed after the marker group, not
        // inside the skippable stretch, and QuickSave follows it.
        return CreateROKretesWalkCutscene(
               id,
               RuchOporuConsts.Objects.Kretes_Toaleta_talk,
               RuchOporuConsts.Objects.Kretes_Toaleta_look,
               /*1*/ new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
               /*2*/ new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro003,
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad2),
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
               /*3*/ CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro003),
               /*4*/ new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                            new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
               /*5*/ new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ROToaletaSpluczka_Active)),
				    new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave))
               );
    }


    //********** EPIZOD 2 - REKSERCA
    private RootCutscene CreateEpizod2ToaletaSedesTalk2Cutscene(int id) {
        // The walk anchor here is KretesObject rather than a toilet talk anchor, paired with
        // Kretes_Toaleta_look. kr_ro004 plays over Rzuca, Nuda4 and Nuda2 inside the fast-forward
        // span. Verb_ROTajnePrzejscie_Active fires after the marker group and QuickSave comes
        // last.
        return CreateROKretesWalkCutscene(
               id,
               RuchOporuConsts.Objects.KretesObject,
               RuchOporuConsts.Objects.Kretes_Toaleta_look,
            /*1*/ new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            /*2*/ new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro004,
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Rzuca),
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4),
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2)),
            /*3*/ CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro004),
            /*4*/ new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                            new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
                new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ROTajnePrzejscie_Active)),
				    new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave))
               );
    }

    /// <summary>
    /// Passes no steps at all, so the returned cutscene holds only what CreateROKretesWalkCutscene
    /// builds from the Kretes_Toaleta_talk and Kretes_Toaleta_look anchors.
    /// </summary>
    private RootCutscene CreateEpizod2ToaletaSedesWalk1Cutscene(int id) {
        return CreateROKretesWalkCutscene(
               id,
               RuchOporuConsts.Objects.Kretes_Toaleta_talk,
               RuchOporuConsts.Objects.Kretes_Toaleta_look
               );
    }

    //********** EPIZOD 2 - SWIATŁO OFF 2POM
    private RootCutscene CreateEpizod2SwiatloOff2PomTalk1Cutscene(int id) {
        // Walks to Kretes_Toaleta_talk but uses MainCamera as the look anchor. The kr_ro005 line
        // plays over Bad2 and Gada2 with no trigger, no fast-forward span and no save.
        return CreateROKretesWalkCutscene(
               id,
               RuchOporuConsts.Objects.Kretes_Toaleta_talk,
               RuchOporuConsts.Objects.MainCamera,

            /*1*/ new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro005,
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad2),
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
            /*2*/ CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro005)
               );
    }
    //********** EPIZOD 2 - SWIATŁO ON
    private RootCutscene CreateEpizod2SwiatloOnTalk1Cutscene(int id) {
        // KretesObject as walk anchor and MainCamera as look anchor, the same pair used by the
        // Maszyna4Pom Talk2 and Talk3 cutscenes. Only the kr_ro006 line plays, over Nuda3.
        return CreateROKretesWalkCutscene(
               id,
               RuchOporuConsts.Objects.KretesObject,
               RuchOporuConsts.Objects.MainCamera,

            /*1*/ new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro006,
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
            /*2*/ CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro006)
               );
    }

    //********** EPIZOD 2 - MASZYNA4 POM
    private RootCutscene CreateEpizod2Maszyna4PomTalk1Cutscene(int id) {
        // Uses the Use1/Look1 anchor pair with kr_ro069 over Bad1.
        // CreateEpizod2Maszyna4PomUse1Cutscene uses the separate Use2/Look2 pair, so the two
        // actions can place Kretes differently at the same machine.
        return CreateROKretesWalkCutscene(
               id,
               RuchOporuConsts.Objects.Kretes_Maszyna4Pom_Use1,
               RuchOporuConsts.Objects.Kretes_Maszyna4Pom_Look1,

            /*1*/ new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro069,
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1)),
            /*2*/ CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro069)
               );
    }
    private RootCutscene CreateEpizod2Maszyna4PomUse1Cutscene(int id) {
        // The only step invokes ShowPulpit on the ROMaszyna4Pom object through
        // InvokeMethodCutscene. The method is given as a string literal, so a rename on that
        // object is not caught by the compiler here.
        return CreateROKretesWalkCutscene(
               id,
               RuchOporuConsts.Objects.Kretes_Maszyna4Pom_Use2,
               RuchOporuConsts.Objects.Kretes_Maszyna4Pom_Look2,

            /*1*/ new InvokeMethodCutscene(AdventureItemType.ROMaszyna4Pom, "ShowPulpit")
               );
    }
    /// <summary>
    /// After kr_ro077, Verb_E3_OtworzycZsypTask_Done fires before CheckPlayMovie is invoked on
    /// E3_UwolnicReksiaTask. Keeping this order means CheckPlayMovie runs with that trigger already
    /// issued. QuickSave follows both steps.
    /// </summary>
    private RootCutscene CreateEpizod2Maszyna4PomTalk2Cutscene(int id) {
        return CreateROKretesWalkCutscene(
               id,
               RuchOporuConsts.Objects.KretesObject,
               RuchOporuConsts.Objects.MainCamera,

            /*1*/ new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro077,
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
            /*2*/ CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro077),
            /*3*/ new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E3_OtworzycZsypTask_Done)),
            /*4*/ new InvokeMethodCutscene(AdventureItemType.E3_UwolnicReksiaTask, "CheckPlayMovie"),
				    new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave))
               );
    }
    /// <summary>
    /// kr_ro078 plays over Bad2 and Gada1 from the KretesObject/MainCamera anchors, with nothing
    /// after the speech.
    /// </summary>
    private RootCutscene CreateEpizod2Maszyna4PomTalk3Cutscene(int id) {
        return CreateROKretesWalkCutscene(
               id,
               RuchOporuConsts.Objects.KretesObject,
               RuchOporuConsts.Objects.MainCamera,

            /*1*/ new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro078,
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad2),
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1)),
            /*2*/ CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro078)
               );
    }

    //********** EPIZOD 2 - MASZYNA4 WAJCHY
    private RootCutscene CreateEpizod2WajchyMaszyna4PomTalk1Cutscene(int id) {
        // The six lever cutscenes build a RootCutscene directly instead of going through
        // CreateROKretesWalkCutscene. Each first sets the break flag to true, then plays one line
        // with the Gada1 clip. Talk1 to Talk6 use kr_ro071 to kr_ro076 in order, and the sound
        // event is the only difference between them.
        return new RootCutscene(id, CutsceneFlags.Default,
            /*1*/  new CutsceneCommandGroup(
                     new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            /*2*/ new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro071,
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1)),
            /*3*/ CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro071)
               );
    }
    /// <summary>
    /// kr_ro072 variant of the lever line, otherwise identical to Talk1.
    /// </summary>
    private RootCutscene CreateEpizod2WajchyMaszyna4PomTalk2Cutscene(int id) {
        return new RootCutscene(id, CutsceneFlags.Default,
            /*1*/  new CutsceneCommandGroup(
                     new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            /*2*/ new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro072,
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1)),
            /*3*/ CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro072)
               );
    }
    /// <summary>
    /// kr_ro073 variant of the lever line; a change to the shared structure has to be repeated in
    /// all six methods.
    /// </summary>
    private RootCutscene CreateEpizod2WajchyMaszyna4PomTalk3Cutscene(int id) {
        return new RootCutscene(id, CutsceneFlags.Default,
            /*1*/  new CutsceneCommandGroup(
                     new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            /*2*/ new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro073,
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1)),
            /*3*/ CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro073)
               );
    }
    /// <summary>
    /// kr_ro074 variant of the lever line.
    /// </summary>
    private RootCutscene CreateEpizod2WajchyMaszyna4PomTalk4Cutscene(int id) {
        return new RootCutscene(id, CutsceneFlags.Default,
            /*1*/  new CutsceneCommandGroup(
                     new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            /*2*/ new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro074,
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1)),
            /*3*/ CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro074)
               );
    }
    /// <summary>
    /// kr_ro075 variant of the lever line.
    /// </summary>
    private RootCutscene CreateEpizod2WajchyMaszyna4PomTalk5Cutscene(int id) {
        return new RootCutscene(id, CutsceneFlags.Default,
            /*1*/  new CutsceneCommandGroup(
                     new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            /*2*/ new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro075,
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1)),
            /*3*/ CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro075)
               );
    }
    /// <summary>
    /// kr_ro076 variant, the last of the six lever lines.
    /// </summary>
    private RootCutscene CreateEpizod2WajchyMaszyna4PomTalk6Cutscene(int id) {
        return new RootCutscene(id, CutsceneFlags.Default,
            /*1*/  new CutsceneCommandGroup(
                     new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            /*2*/ new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro076,
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1)),
            /*3*/ CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro076)
               );
    }

    /// <summary>
    /// Uses CutsceneFlags.Blocker rather than Default and builds the RootCutscene directly. The
    /// first group clears the break flag and fast-forward and fires Verb_ROLupaSprawna before
    /// Kretes moves. The kr_ro093 ActorAnimation uses DontRepeat over UseMiddle and, unlike the
    /// other speech steps here, has no KretesSpeechCutscene partner. CommitAdventoryItemUse for
    /// ROLupa comes after the animation, and QuickSave last.
    /// </summary>
    private RootCutscene CreateLupaSoczewkaMixCutscene(int id) {
        return new RootCutscene(id, CutsceneFlags.Blocker,
            /*1*/ new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ROLupaSprawna)
                  ),
            /*2*/ new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(RuchOporuConsts.Objects.KretesObject, RuchOporuConsts.Objects.MainCamera)),
            /*3*/ new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro093,
                            new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseMiddle)),
            /*4*/ new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.CommitAdventoryItemUse, AdventureItemType.ROLupa)),
				    new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave))
            );
    }

    //********** EPIZOD 2 - WINDA 1 POM
    private RootCutscene CreateWinda1PomUse1Cutscene(int id) {
        // windaNodes holds winda1Pom_0 then winda1Pom_1, while windaTargetNodes holds the
        // winda5Pom nodes in reverse index order (1 then 0), so the exit walk on the other floor
        // is given its nodes in the opposite order to the entry walk. ArrayList stores object, so
        // every element is cast back to Node before its transform is read. Positions passed to
        // NPCWalkInfo are read when this method runs, not when the step plays.
        System.Collections.ArrayList windaNodes = new System.Collections.ArrayList();
        windaNodes.Add(Nodes[RuchOporuConsts.Nodes.winda1Pom_0]);
        windaNodes.Add(Nodes[RuchOporuConsts.Nodes.winda1Pom_1]);
        System.Collections.ArrayList windaTargetNodes = new System.Collections.ArrayList();
        windaTargetNodes.Add(Nodes[RuchOporuConsts.Nodes.winda5Pom_1]);
        windaTargetNodes.Add(Nodes[RuchOporuConsts.Nodes.winda5Pom_0]);
        // Collision ignoring is switched on for Pomieszczenie_1 before any node walk. It is
        // switched off for that path in the same group that teleports Kretes onto Pomieszczenie_5
        // at winda5Pom_1 and switches it on there. It is cleared on Pomieszczenie_5 only after the
        // EventBlocker that follows the exit walk. Each path that gets ignoring turned on is thus
        // turned back off before the last step. Only the door close before departure passes true
        // as the final PlayWindaSeqKeyFrame argument.
        return
            new RootCutscene(id, CutsceneFlags.Default,
            /*1*/  new CutsceneCommandGroup(
                     new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
			/*2*/  new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(((Node)windaNodes[0]).transform.position, ((Node)windaNodes[1]).transform.position)),
            /*3*/  new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
									new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_1, true)
								),
			/*4*/  new InvokeMethodCutscene(AdventureItemType.ROWinda1Pom, "PlayWindaSeqKeyFrame", ROWinda1Pom.WindaAction.Open, false),
            /*5*/  new TimeBlocker(1f) ,
            /*6*/  new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(false, windaNodes, -1)) ,
            /*7*/  new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(((Node)windaNodes[1]).transform.position, ((Node)windaNodes[0]).transform.position)) ,
			/*8*/  new InvokeMethodCutscene(AdventureItemType.ROWinda1Pom, "PlayWindaSeqKeyFrame", ROWinda1Pom.WindaAction.Close, true) ,
            /*9*/  new TimeBlocker(1f),
            /*10*/ new SoundEventCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.snd_windadol, CutsceneFlags.Default),
            /*11*/ new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_1, false),
									new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_5, ((Node)windaTargetNodes[0]).transform.position),
									new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_5, true)
									),
            /*12*/ new CameraScrollBlocker(5f),
            /*13*/ new TimeBlocker(3.5f),
			/*14*/ new InvokeMethodCutscene(AdventureItemType.ROWinda5Pom, "PlayWindaSeqKeyFrame", ROWinda5Pom.WindaAction.Open, false),
            /*15*/ new TimeBlocker(1.5f),
            /*16*/ new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(false, windaTargetNodes, -1)),
            /*17*/ new EventBlocker(-1, false, new int[] { 2 }),
            /*18*/ new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_5, false)),
			/*19*/ new InvokeMethodCutscene(AdventureItemType.ROWinda5Pom, "PlayWindaSeqKeyFrame", ROWinda5Pom.WindaAction.Close, false)
		);
    }

    //********** EPIZOD 2 - WINDA 5 POM
    private RootCutscene CreateWinda5PomUse1Cutscene(int id) {
        // Mirror of CreateWinda1PomUse1Cutscene with the floors swapped: it starts on the
        // winda5Pom nodes and Pomieszczenie_5, plays snd_windagora instead of snd_windadol, and
        // teleports onto Pomieszczenie_1 at winda1Pom_1. The waits are ordered differently: here
        // the 3.5 TimeBlocker comes before the teleport and CameraScrollBlocker(5f) after it. The
        // downward ride teleports first, then scrolls the camera, then waits 3.5.
        System.Collections.ArrayList windaNodes = new System.Collections.ArrayList();
        windaNodes.Add(Nodes[RuchOporuConsts.Nodes.winda5Pom_0]);
        windaNodes.Add(Nodes[RuchOporuConsts.Nodes.winda5Pom_1]);
        System.Collections.ArrayList windaTargetNodes = new System.Collections.ArrayList();
        windaTargetNodes.Add(Nodes[RuchOporuConsts.Nodes.winda1Pom_1]);
        windaTargetNodes.Add(Nodes[RuchOporuConsts.Nodes.winda1Pom_0]);
        // As in the downward ride, collision ignoring on Pomieszczenie_5 is switched off in the
        // teleport group and switched on for Pomieszczenie_1. It is then cleared there after the
        // EventBlocker that follows the walk along windaTargetNodes. The door calls go to
        // ROWinda5Pom before the ride and to ROWinda1Pom after it, matching the floor Kretes is on
        // at each point.
        return
    new RootCutscene(id, CutsceneFlags.Default,
        /*1*/  new CutsceneCommandGroup(
                 new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
        /*2*/  new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(((Node)windaNodes[0]).transform.position, ((Node)windaNodes[1]).transform.position)),
        /*3*/  new CutsceneCommandGroup(
                                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_5, true)
                            ),
        /*4*/  new InvokeMethodCutscene(AdventureItemType.ROWinda5Pom, "PlayWindaSeqKeyFrame", ROWinda5Pom.WindaAction.Open, false),
        /*5*/  new TimeBlocker(1f) ,
        /*6*/  new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(false, windaNodes, -1)) ,
        /*7*/  new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(((Node)windaNodes[1]).transform.position, ((Node)windaNodes[0]).transform.position)) ,
        /*8*/  new InvokeMethodCutscene(AdventureItemType.ROWinda5Pom, "PlayWindaSeqKeyFrame", ROWinda5Pom.WindaAction.Close, true) ,
        /*9*/  new TimeBlocker(1f),
        /*10*/ new SoundEventCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.snd_windagora, CutsceneFlags.Default),
        /*12*/ new TimeBlocker(3.5f),
        /*13*/ new CutsceneCommandGroup(
                                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_5, false),
                                new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_1, ((Node)windaTargetNodes[0]).transform.position),
                                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_1, true)
                                ),
        /*14*/ new CameraScrollBlocker(5f),
        /*15*/ new InvokeMethodCutscene(AdventureItemType.ROWinda1Pom, "PlayWindaSeqKeyFrame", ROWinda1Pom.WindaAction.Open, false),
        /*16*/ new TimeBlocker(1.5f),
        /*17*/ new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(false, windaTargetNodes, -1)),
        /*18*/ new EventBlocker(-1, false, new int[] { 2 }),
        /*19*/ new CutsceneCommandGroup(
                                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_1, false)),
        /*20*/ new InvokeMethodCutscene(AdventureItemType.ROWinda1Pom, "PlayWindaSeqKeyFrame", ROWinda1Pom.WindaAction.Close, false)
    );
    }

}
