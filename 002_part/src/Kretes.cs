/*
 * Drives the Kretes NPC across locations. Entering a location runs InitItem, which reuses or
 * instantiates that location's Kretes scene object, configures animation layers, places and
 * connects the walker, makes the camera follow it and registers the global cutscenes. When a save
 * is loading, Kretes teleports to the stored walker index and reconnects only if it was connected.
 * On a normal entry it teleports to a per-location start point and always connects. The builder
 * methods return RootCutscene trees for idle fidgets, refusal reactions, opening the map or notes,
 * and two sequences that fire adventure triggers.
 */
using UnityEngine;

/// <summary>
/// The attribute binds this class to AdventureItemType.Kretes, the same item the parameterless
/// constructor passes to the base.
/// </summary>
[AdventureItemAttribute(AdventureItemType.Kretes)]
public class Kretes : AdventureNPC
{
    /// <summary>
    /// Created with Location.Any rather than one location; InitItem places the instance in
    /// whichever listed location is entered. Highlighting is off and footsteps are shown.
    /// </summary>
    public Kretes() : base(Location.Any, AdventureItemType.Kretes)
    {
        CanHighlight = false;
        ShowFootsteps = true;
    }

    /// <summary>
    /// Restores a saved Kretes from the reader; the CanHighlight and ShowFootsteps assignments
    /// above do not run on this path.
    /// </summary>
    public Kretes(GameBinaryReader reader) : base(reader) { }

    /// <summary>
    /// Runs on every EnterLocation verb in any AdventureState, so each entry rebuilds the object
    /// binding, the animations and the cutscenes for the new location.
    /// </summary>
    [Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
    public void EnterLocation(Location location)
    {
        InitItem(location);
    }

    /// <summary>
    /// Each case follows the same get-or-create step. If the scene's Kretes slot is empty, the NPC
    /// is instantiated at that location's start marker and stored in the slot, so re-entering the
    /// scene reuses the same object. For example, entering Farma with an empty FarmaConsts slot
    /// instantiates at kretesStart and later teleports to Paths.Srodek_1, while every other listed
    /// location keeps walkerPos at 0.
    /// </summary>
    private void InitItem(Location location)
    {
        GameObject obj = null;
        // Walker index used on a fresh, non-loading entry; it stays 0 unless the Farma case sets
        // it.
        var walkerPos = 0;

        switch (location)
        {
            case Location.DnoJeziora:
                if (ManagerScript.CurrentScene.SceneObjects[DnoJezioraConsts.Objects.KretesObject] == null)
                {
                    obj = ManagerScript.InstantiateNPC(Item, DnoJezioraConsts.Objects.KretesStartPos);
                    ManagerScript.CurrentScene.SceneObjects[DnoJezioraConsts.Objects.KretesObject] = obj;
                }
                else
                {
                    obj = ManagerScript.CurrentScene.SceneObjects[DnoJezioraConsts.Objects.KretesObject];
                }
                break;
            case Location.Farma:
                if (ManagerScript.CurrentScene.SceneObjects[FarmaConsts.Objects.KretesObject] == null)
                {
                    obj = ManagerScript.InstantiateNPC(Item, FarmaConsts.Objects.kretesStart);
                    ManagerScript.CurrentScene.SceneObjects[FarmaConsts.Objects.KretesObject] = obj;
                }
                else
                {
                    obj = ManagerScript.CurrentScene.SceneObjects[FarmaConsts.Objects.KretesObject];
                }
                // Farma is the only location that overrides the default walker index.
                walkerPos = FarmaConsts.Paths.Srodek_1;
                break;
            case Location.PrzedSiedzibaBurmistrza:
                if (ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.KretesObject] == null)
                {
                    obj = ManagerScript.InstantiateNPC(Item, PSBConsts.Objects.kretesStart);
                    ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.KretesObject] = obj;
                }
                else
                {
                    obj = ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.KretesObject];
                }
                break;
            case Location.RuchOporu:
                if (ManagerScript.CurrentScene.SceneObjects[RuchOporuConsts.Objects.KretesObject] == null)
                {
                    obj = ManagerScript.InstantiateNPC(Item, RuchOporuConsts.Objects.kretesStart);
                    ManagerScript.CurrentScene.SceneObjects[RuchOporuConsts.Objects.KretesObject] = obj;
                }
                else
                {
                    obj = ManagerScript.CurrentScene.SceneObjects[RuchOporuConsts.Objects.KretesObject];
                }
                break;
            case Location.Wysypisko:
                if (ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.KretesObject] == null)
                {
                    obj = ManagerScript.InstantiateNPC(Item, WysypiskoConsts.Objects.kretesStart);
                    ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.KretesObject] = obj;
                }
                else
                {
                    obj = ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.KretesObject];
                }
                break;
            case Location.PiwnicaKretesa2:
                if (ManagerScript.CurrentScene.SceneObjects[Piwnica2Consts.Objects.KretesObject] == null)
                {
                    obj = ManagerScript.InstantiateNPC(Item, Piwnica2Consts.Objects.startKretes);
                    ManagerScript.CurrentScene.SceneObjects[Piwnica2Consts.Objects.KretesObject] = obj;
                }
                else
                {
                    obj = ManagerScript.CurrentScene.SceneObjects[Piwnica2Consts.Objects.KretesObject];
                }
                break;
            case Location.Rynek:
                if (ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.KretesObject] == null)
                {
                    obj = ManagerScript.InstantiateNPC(Item, RynekConsts.Objects.kretesStart);
                    ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.KretesObject] = obj;
                }
                else
                {
                    obj = ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.KretesObject];
                }
                break;
            case Location.Sklepienie:
                if (ManagerScript.CurrentScene.SceneObjects[SklepienieConsts.Objects.KretesObject] == null)
                {
                    obj = ManagerScript.InstantiateNPC(Item, SklepienieConsts.Objects.KretesStart);
                    ManagerScript.CurrentScene.SceneObjects[SklepienieConsts.Objects.KretesObject] = obj;
                }
                else
                {
                    obj = ManagerScript.CurrentScene.SceneObjects[SklepienieConsts.Objects.KretesObject];
                }
                break;
            case Location.SiedzibaBurmistrza:
                if (ManagerScript.CurrentScene.SceneObjects[SiedzibaConsts.Objects.KretesObject] == null)
                {
                    obj = ManagerScript.InstantiateNPC(Item, SiedzibaConsts.Objects.kretesStart);
                    ManagerScript.CurrentScene.SceneObjects[SiedzibaConsts.Objects.KretesObject] = obj;
                }
                else
                {
                    obj = ManagerScript.CurrentScene.SceneObjects[SiedzibaConsts.Objects.KretesObject];
                }
                break;
            case Location.Wiezienie:
                if (ManagerScript.CurrentScene.SceneObjects[WiezienieConsts.Objects.KretesObject] == null)
                {
                    obj = ManagerScript.InstantiateNPC(Item, WiezienieConsts.Objects.kretesStart);
                    ManagerScript.CurrentScene.SceneObjects[WiezienieConsts.Objects.KretesObject] = obj;
                }
                else
                {
                    obj = ManagerScript.CurrentScene.SceneObjects[WiezienieConsts.Objects.KretesObject];
                }
                break;
            default:
                break;
        }

        // Binds components to the resolved object before any animation state below is touched.
        InitComponents(obj);
        // Set again here so that instances built by the reader constructor also show footsteps.
        ShowFootsteps = true;

        NPCAnimation[KretesAnimations.Idle].wrapMode = WrapMode.Loop;

        NPCAnimation[KretesAnimations.Walk].wrapMode = WrapMode.Loop;

        NPCAnimation[KretesAnimations.Run].wrapMode = WrapMode.Loop;

        // Talk is additive and looping, so it keeps adding speech motion over the current clip for
        // as long as it plays rather than ending that clip.
        NPCAnimation[KretesAnimations.Talk].blendMode = AnimationBlendMode.Additive;
        NPCAnimation[KretesAnimations.Talk].wrapMode = WrapMode.Loop;

        // From low to high, the layers are Idle -2, Walk and Run -1, Gada1 and Gada2 1, and Talk
        // 2. Unity distributes weight to higher layers first, so a playing Gada clip takes weight
        // before Walk, Run or Idle, and the additive Talk sits on top of everything.
        NPCAnimation[KretesAnimations.Idle].layer = -2;
        NPCAnimation[KretesAnimations.Walk].layer = -1;
        NPCAnimation[KretesAnimations.Run].layer = -1;
        NPCAnimation[KretesAnimations.Talk].layer = 2;

        NPCAnimation[KretesAnimations.Gada1].layer = 1;
        NPCAnimation[KretesAnimations.Gada2].layer = 1;

        // Synchronizes the clips currently on layer -1, Walk and Run, so their normalized time
        // advances together when both carry weight. It runs before the IK clips below are also
        // moved to layer -1.
        NPCAnimation.SyncLayer(-1);

        NPCAnimation.Play(KretesAnimations.Idle);

        // During a save load, placement comes from the restored instance: Teleport uses
        // walkerIndex, and ConnectNPC runs only when IsConnected is true. A normal entry teleports
        // to walkerPos and always connects, for example to index 0 in Rynek or to Paths.Srodek_1
        // in Farma.
        if (ManagerScript.CurrentState == ManagerState.Loading)
        {
            Teleport(walkerIndex);
            if (IsConnected)
            {
                ConnectNPC(true);
            }
        }
        else
        {
            Teleport(walkerPos);
            ConnectNPC(true);
        }

        // Called after Teleport on both paths, so following starts from the placed position.
        FollowCamera(true, true);

        // Runs on every entry, so the registered HeroIdle variant matches the location just
        // entered.
        AddGlobalCutscenes(location);

        // The Animation indexer returns null for a clip name the model lacks, so the look-at IK
        // clips are configured only when present. ClampForever holds their last frame once they
        // finish, and layer -1 puts them with Walk and Run.
        if (NPCAnimation[IKAnimations.AL_LookAtSpine] != null)
        {
            NPCAnimation[IKAnimations.AL_LookAtSpine].wrapMode = WrapMode.ClampForever;
            NPCAnimation[IKAnimations.AL_LookAtSpine].layer = -1;
        }
        if (NPCAnimation[IKAnimations.AL_LookAtHead] != null)
        {
            NPCAnimation[IKAnimations.AL_LookAtHead].wrapMode = WrapMode.ClampForever;
            NPCAnimation[IKAnimations.AL_LookAtHead].layer = -1;
        }
    }

    /// <summary>
    /// Registers six cutscenes under fixed GlobalCutscenes ids for every location, then adds one
    /// HeroIdle variant chosen by location. The speaking idle goes to seven locations and the
    /// animation-only idle to Wysypisko, Rynek and Farma. Any other location, Sklepienie included,
    /// gets no HeroIdle cutscene.
    /// </summary>
    private void AddGlobalCutscenes(Location location)
    {
        CutsceneScript.AddCutscenes(new RootCutscene[]
        {
            CreateKretesNoCanDo(GlobalCutscenes.KretesNoCanDo),
            CreateKretesCantMix(GlobalCutscenes.KretesCantMix),
            CreateKretesMapOpenCutscene(GlobalCutscenes.KretesOpenMap),
            CreateKretesNotesOpenCutscene(GlobalCutscenes.KretesOpenNotes),
            CreateKretesBatHaczykMixCutscene(GlobalCutscenes.MixBatHaczyk),
            CreateKretes60PiesosCutscene(GlobalCutscenes.Kretes60Piesos),
        });

        switch (location)
        {
            case Location.PiwnicaKretesa2:
            case Location.Wiezienie:
            case Location.PrzedSiedzibaBurmistrza:
            case Location.SiedzibaBurmistrza:
            case Location.RuchOporu:
            case Location.GrotaWeza:
            case Location.DnoJeziora:
                CutsceneScript.AddCutscenes(new RootCutscene[]
                {
                    CreateKretesIdle(GlobalCutscenes.HeroIdle),
                });
                break;
            case Location.Wysypisko:
            case Location.Rynek:
            case Location.Farma:
                CutsceneScript.AddCutscenes(new RootCutscene[]
                {
                    CreateKretesIdle1(GlobalCutscenes.HeroIdle),
                });
                break;
        }
    }

    /// <summary>
    /// Idle with speech, flagged DisableQuickSave. Fast-forward is enabled in the first group, and
    /// the FastForwardMarker group closes the tree. Between them, Kretes moves with NPCWalkInfo(0,
    /// 1), then a group flagged RandomSubCutscenes holds seven variants. Each variant alternates an
    /// ActorAnimation with the KretesSpeechCutscene after it, for two or three pairs, except the
    /// kr_if064 variant, which has one pair.
    /// </summary>
    private RootCutscene CreateKretesIdle(int id)
    {
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(0, 1)),
            new BaseGroupCutscene(CutsceneFlags.RandomSubCutscenes,
                new BaseGroupCutscene(CutsceneFlags.Default,
                    new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
                    //drapałem się po głowie, że nigdzie nie mogę śnieżynki znaleźć
                    CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.TasksSpeech.Tasks.kr_dod63a),
                    new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
                    CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.TasksSpeech.Tasks.kr_dod63b),
                    new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2)),
                    CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.TasksSpeech.Tasks.kr_dod63c)
                ),
                new BaseGroupCutscene(CutsceneFlags.Default,
                    new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
                    //drapałem się po głowie, a rąk miałem tylko dwie
                    CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.TasksSpeech.Tasks.kr_dod64a),
                    new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
                    CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.TasksSpeech.Tasks.kr_dod64b)
                ),
                new BaseGroupCutscene(CutsceneFlags.Default,
                    new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
                    //postanowiłem, że będę pracował nad zarobieniem na ostrygi
                    CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.TasksSpeech.Tasks.kr_dod65a),
                    new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
                    CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.TasksSpeech.Tasks.kr_dod65b),
                    new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
                    CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.TasksSpeech.Tasks.kr_dod65c)
                ),
                new BaseGroupCutscene(CutsceneFlags.Default,
                    new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
                    //zapomniałem obiecanego Leszkowi owsa.
                    CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.TasksSpeech.Tasks.kr_if063a),
                    new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
                    CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.TasksSpeech.Tasks.kr_if063b)
                ),
                new BaseGroupCutscene(CutsceneFlags.Default,
                    new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
                    CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.TasksSpeech.Tasks.kr_if064)
                ),
                new BaseGroupCutscene(CutsceneFlags.Default,
                    new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
                    //kiedyś wreszcie się zorganizujemy.
                    CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.TasksSpeech.Tasks.kr_if065a),
                    new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2)),
                    CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.TasksSpeech.Tasks.kr_if065b)
                ),
                new BaseGroupCutscene(CutsceneFlags.Default,
                    new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
                    CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.TasksSpeech.Tasks.kr_if066a),
                    new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
                    CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.TasksSpeech.Tasks.kr_if066b),
                    new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
                    CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.TasksSpeech.Tasks.kr_if066c)
                )
            ),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker)
        );
    }

    /// <summary>
    /// Same frame as CreateKretesIdle, with DisableQuickSave, the fast-forward bracket and the move
    /// step. The random group, however, holds only the four bare Nuda clips with no speech.
    /// </summary>
    private RootCutscene CreateKretesIdle1(int id)
    {
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(0, 1)),
            new BaseGroupCutscene(CutsceneFlags.RandomSubCutscenes,
                new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
                new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2)),
                new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
                new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4))
            ),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker)
        );
    }

    /// <summary>
    /// Refusal reaction. SetBreak false comes first, then the move step, then a group flagged
    /// Blocker and RandomSubCutscenes over Bad1 and Bad2. Unlike the idles, it has no fast-forward
    /// bracket.
    /// </summary>
    private RootCutscene CreateKretesNoCanDo(int id)
    {
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(0, 1)),
            new BaseGroupCutscene(CutsceneFlags.Blocker | CutsceneFlags.RandomSubCutscenes,
                new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1)),
                new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad2))
            )
        );
    }

    /// <summary>
    /// Identical to CreateKretesNoCanDo up to the Bad clips, then issues RevertInventoryItemUse in
    /// a final group placed after the blocking reaction group.
    /// </summary>
    private RootCutscene CreateKretesCantMix(int id)
    {
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(0, 1)),
            new BaseGroupCutscene(CutsceneFlags.Blocker | CutsceneFlags.RandomSubCutscenes,
                new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1)),
                new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad2))
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.RevertInventoryItemUse)
            )
        );
    }

    /// <summary>
    /// The whole root is flagged Blocker. The GUI is hidden in the first group, and
    /// SceneIdleBlocker precedes the move step. A Nuda2 clip with its two timing arguments and
    /// TimeBlocker(1.0f) come before ShowMap, so opening the map is the last step.
    /// </summary>
    private RootCutscene CreateKretesMapOpenCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.HideGUI)
            ),
            new SceneIdleBlocker(),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(0, 1)),
            new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2, 3.5f, 2.5f)),
            new TimeBlocker(1.0f),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.ShowMap)
            )
        );
    }

    /// <summary>
    /// Mirrors the map cutscene for notes, with these differences: HideNotesGUI instead of HideGUI,
    /// no SceneIdleBlocker before the move step, and a second Nuda2 argument of 2.0f instead of
    /// 2.5f. It ends in ShowNotes.
    /// </summary>
    private RootCutscene CreateKretesNotesOpenCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.HideNotesGUI)
            ),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(0, 1)),
            new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2, 3.5f, 2.0f)),
            new TimeBlocker(1.0f),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.ShowNotes)
            )
        );
    }

    /// <summary>
    /// Unlike the idle, refusal, map and notes cutscenes, this root lacks DisableQuickSave.
    /// Fast-forward is switched on only after the move step and off again in the closing
    /// FastForwardMarker group. That group also fires Verb_E2_PieniadzeTask_Done after the blocking
    /// speech.
    /// </summary>
    private RootCutscene CreateKretes60PiesosCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new SceneIdleBlocker(),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(0, 1)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2, 3.5f, 3.5f)),
            //mam 60, sobie 40.
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry111, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_PieniadzeTask_Done)
            )
        );
    }

    /// <summary>
    /// Built like CreateKretes60PiesosCutscene, but the closing group fires
    /// Verb_RynekWedkaHaczykMix and then CommitAdventoryItemUse for Haczyk, after the blocking
    /// speech. It is the only cutscene here that commits an item use rather than reverting one.
    /// </summary>
    private RootCutscene CreateKretesBatHaczykMixCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new SceneIdleBlocker(),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(0, 1)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2, 3.5f, 3.5f)),
            //zostało mi kilka pustych butelek i pudeł. chodzi ci o takie!
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry079, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_RynekWedkaHaczykMix),
                new CutsceneCommand(CutsceneCommandType.CommitAdventoryItemUse, AdventureItemType.Haczyk)
            )
        );
    }
}
