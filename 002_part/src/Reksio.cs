/*
 * Defines the Reksio NPC. Attribute tables map adventure triggers to item-state changes and map
 * Use verbs in each state to a cutscene. The EnterLocation handler builds or reuses the
 * character's scene object for the current location. InitItem then configures animation layers,
 * places and connects the character, and registers the global cutscenes built here. Hidden arms a
 * one-shot hook: the next path walk is cancelled and replaced by a check cutscene, after which the
 * interrupted cutscene or the walk to the old goal is queued.
 */
#region Using Directives

using UnityEngine;

#endregion

[AdventureItem(AdventureItemType.Reksio)]
public class Reksio : AdventureNPC
{
    #region Construction

    /// <summary>
    /// Both creating constructors turn highlighting off and footsteps on; the reader constructor
    /// sets neither.
    /// </summary>
    public Reksio(Location location, AdventureItemType adventureItemType)
        : base(location, adventureItemType)
    {
        CanHighlight = false;
        ShowFootsteps = true;
    }

    public Reksio()
        : base(Location.Any, AdventureItemType.Reksio)
    {
        CanHighlight = false;
        ShowFootsteps = true;
    }

    public Reksio(GameBinaryReader reader)
        : base(reader)
    {
    }

    #endregion

    #region Triggers

    /// <summary>
    /// Each attribute reads as from-state, trigger, to-state; the body is empty and the attributes
    /// carry the table. From ItemState1 the two tasks can finish in either order. Finishing the
    /// monument task gives ItemState3, and starting the mayor task then gives ItemState4. The
    /// reverse order passes through ItemState2, so both paths end in ItemState4.
    /// </summary>
    [Trigger(AdventureState.ItemState2, AdventureTrigger.Verb_E5_PomnikTask_Done, AdventureState.ItemState4)]
    [Trigger(AdventureState.ItemState3, AdventureTrigger.Verb_E6_ZdemaskowacBurmistrzaTask_Start, AdventureState.ItemState4)]
    [Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode5, AdventureState.ItemSpawned)]
    [Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_WysypiskoReksioFirstEnter, AdventureState.ItemState1)]
    [Trigger(AdventureState.ItemState4, AdventureTrigger.Verb_WysypiskoReksioLastTalk, AdventureState.ItemState5)]
    [Trigger(AdventureState.ItemState1, AdventureTrigger.Verb_E6_ZdemaskowacBurmistrzaTask_Start, AdventureState.ItemState2)]
    [Trigger(AdventureState.ItemState1, AdventureTrigger.Verb_E5_PomnikTask_Done, AdventureState.ItemState3)]
    public void ItemAllowedTransitions(StateEventArgs args)
    {
    }

    #endregion

    #region Verbs

    [Verb(AdventureVerb.Use, AdventureState.ItemState1)]
    public void PerformVerb1(VerbEventArgs args)
    {
        CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.episode5reksio0);
    }

    [Verb(AdventureVerb.Use, AdventureState.ItemState2)]
    public void PerformVerb2(VerbEventArgs args)
    {
        CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.episode5reksio1);
    }

    [Verb(AdventureVerb.Use, AdventureState.ItemState3)]
    public void PerformVerb3(VerbEventArgs args)
    {
        CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.episode5reksio2);
    }

    /// <summary>
    /// In ItemState4 the reply depends on whether the magnet task trigger is enabled. Otherwise it
    /// falls back to the same cutscene as ItemState3.
    /// </summary>
    [Verb(AdventureVerb.Use, AdventureState.ItemState4)]
    public void PerformVerb4(VerbEventArgs args)
    {
        if (ManagerScript.TriggerEnabled(AdventureTrigger.Verb_E5_MagnesTask_Start))
        {
            CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.episode5reksio3);
        }
        else
        {
            CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.episode5reksio2);
        }
    }

    [Verb(AdventureVerb.Use, AdventureState.ItemState5)]
    public void PerformVerb5(VerbEventArgs args)
    {
        CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.episode5reksio4);
    }

    /// <summary>
    /// UseWith while spawned always answers with the shared KretesNoCanDo cutscene, whatever item
    /// is used.
    /// </summary>
    [Verb(AdventureVerb.UseWith, AdventureState.NPCSpawned)]
    public void PerformUseWith(VerbEventArgs args)
    {
        CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
    }

    #endregion

    #region Spawn
    /// <summary>
    /// Runs on every location entry regardless of item state, so the character is set up again for
    /// each scene.
    /// </summary>
    [Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
    public void EnterLocation(Location location)
    {
        InitItem(location);
    }

    /// <summary>
    /// Looks up the scene slot for Reksio and either reuses the stored object or creates and stores
    /// one. This way a second entry into the same loaded scene does not duplicate the character.
    /// </summary>
    private void InitItem(Location location)
    {
        var go = default(GameObject);
        // Default playback speed for Run; only PiwnicaKretesa1 lowers it, to 0.7.
        var runSpeed = 1.0f;
        switch (location)
        {
            case Location.PiwnicaKretesa1:
                if (ManagerScript.CurrentScene.SceneObjects[Piwnica1Consts.Objects.ReksioObject] == null)
                {
                    go = ManagerScript.InstantiateNPC(Item, Piwnica1Consts.Objects.reksioEnter0);
                    ManagerScript.CurrentScene.SceneObjects[Piwnica1Consts.Objects.ReksioObject] = go;
                }
                else
                {
                    go = ManagerScript.CurrentScene.SceneObjects[Piwnica1Consts.Objects.ReksioObject];
                }
                runSpeed = 0.7f;
                break;
            case Location.Zsyp:
                if (ManagerScript.CurrentScene.SceneObjects[ZsypConsts.Objects.ReksioObject] == null)
                {
                   // Zsyp uses a hi-poly model parented to the balloon animation object at its
                   // origin. It takes its rotation from the rexStart marker instead of an NPC
                   // start point.
                   go = Resources.Load(GameConfig.GetHiPolyModelResourcePath("reksioZsyp")) as GameObject;
                   go = Object.Instantiate(go) as GameObject;
                   go.transform.parent = ManagerScript.CurrentScene.SceneObjects[ZsypConsts.Objects.balonAnim].transform;
                   go.name = "rexZsyp";
                   go.transform.localPosition = Vector3.zero;
                   go.transform.localRotation =  ManagerScript.CurrentScene.SceneObjects[ZsypConsts.Objects.rexStart].transform.localRotation;
                   ManagerScript.CurrentScene.SceneObjects[ZsypConsts.Objects.ReksioObject] = go;
               }
                else
                {
                    go = ManagerScript.CurrentScene.SceneObjects[ZsypConsts.Objects.ReksioObject];
                }
                // Runs on both the create and the reuse path, so the koscBalon slot points at the
                // kosc1_balon child of the current object.
                ManagerScript.CurrentScene.SceneObjects[ZsypConsts.Objects.koscBalon] = FindChildByName(go.transform, "kosc1_balon").gameObject;
                break;
            case Location.Wioska:
                if (ManagerScript.CurrentScene.SceneObjects[WioskaConsts.Objects.ReksioObject] == null)
                {
                    go = ManagerScript.InstantiateNPC(Item, WioskaConsts.Objects.zsypWioskaUse0);
                    ManagerScript.CurrentScene.SceneObjects[WioskaConsts.Objects.ReksioObject] = go;
                }
                else
                {
                    go = ManagerScript.CurrentScene.SceneObjects[WioskaConsts.Objects.ReksioObject];
                }
                break;
            case Location.GrotaWeza:
                if (ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ReksioObject] == null)
                {
                    go = ManagerScript.InstantiateNPC(Item, GrotaWezaConsts.Objects.wioskaGrotaUse0);
                    ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ReksioObject] = go;
                }
                else
                {
                    go = ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ReksioObject];
                }
                break;
            case Location.WnetrzeWeza:
                if (ManagerScript.CurrentScene.SceneObjects[WWConsts.Objects.ReksioObject] == null)
                {
                    go = ManagerScript.InstantiateNPC(Item, WWConsts.Objects.ReksioEnter0);
                    ManagerScript.CurrentScene.SceneObjects[WWConsts.Objects.ReksioObject] = go;
                }
                else
                {
                    go = ManagerScript.CurrentScene.SceneObjects[WWConsts.Objects.ReksioObject];
                }
                // Gives the throat script Reksio's transform on every entry, including when the
                // object is reused.
                ManagerScript.CurrentScene.SceneObjects[WWConsts.Objects.ThroatScript].GetComponent<ThroatScript>().rex = go.transform;
                break;
            case Location.Wysypisko:
                // Outside Episode 5 the method returns here, before any component or animation
                // setup.
                if (ManagerScript.CurrentEpisode != Episode.Episode5)
                {
                    return;
                }
                else if (ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.ReksioObject] == null)
                {
                    go = Resources.Load(GameConfig.GetHiPolyModelResourcePath("reksio")) as GameObject;
                    go = Object.Instantiate(go) as GameObject;
                    go.transform.parent = ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.reksioAnim].transform;
                    go.transform.localPosition = Vector3.zero;
                    // This copy is parented under reksioAnim and gets an ObserverCollider. The
                    // layer change below also runs for a reused object.
                    go.AddComponent<ObserverCollider>();
                    go.name = "reksioPC";
                    ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.ReksioObject] = go;
                }
                else
                {
                    go = ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.ReksioObject];
                }
                SetLayer(go.transform, GameConfig.i3DNPCLayer);
                break;
            case Location.GniazdoSzczurow:
                if (ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.ReksioObject] == null)
                {
                    go = ManagerScript.InstantiateNPC(Item, GniazdoSzczurowConsts.Objects.rexStart);
                    ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.ReksioObject] = go;
                }
                else
                {
                    go = ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.ReksioObject];
                }
                break;
        }

        InitComponents(go);
        ShowFootsteps = true;
        // Higher animation layers override lower ones in Unity. Idle at -2 is the base, and Walk,
        // Run and the optional Wyrostek share -1. Pchanie, Talk, ReceDoGory and UseUp sit at 1 and
        // play over movement. Talk is additive, so it blends onto whatever body clip is playing.
        NPCAnimation[ReksioAnimations.Idle].wrapMode = WrapMode.Loop;
        NPCAnimation[ReksioAnimations.Walk].wrapMode = WrapMode.Loop;
        NPCAnimation[ReksioAnimations.Pchanie].wrapMode = WrapMode.Loop;
        NPCAnimation[ReksioAnimations.Run].wrapMode = WrapMode.Loop;
        NPCAnimation[ReksioAnimations.Talk].blendMode = AnimationBlendMode.Additive;
        NPCAnimation[ReksioAnimations.Talk].wrapMode = WrapMode.Loop;
        NPCAnimation[ReksioAnimations.Idle].layer = -2;
        NPCAnimation[ReksioAnimations.Walk].layer = -1;
        NPCAnimation[ReksioAnimations.Pchanie].layer = 1;
        NPCAnimation[ReksioAnimations.Run].layer = -1;
        NPCAnimation[ReksioAnimations.Run].speed = runSpeed;
        NPCAnimation[ReksioAnimations.Talk].layer = 1;
        NPCAnimation[ReksioAnimations.ReceDoGory].layer = 1;
        NPCAnimation[ReksioAnimations.UseUp].layer = 1;
        // The Animation indexer returns null for a clip this model lacks, so Wyrostek is
        // configured only when present.
        if (NPCAnimation[ReksioAnimations.Wyrostek] != null)
        {
            NPCAnimation[ReksioAnimations.Wyrostek].layer = -1;
            NPCAnimation[ReksioAnimations.Wyrostek].wrapMode = WrapMode.PingPong;
        }
        // Synchronizes the clips on layer -1 so Walk and Run blend at matching normalized time.
        NPCAnimation.SyncLayer(-1);
        NPCAnimation.Play(ReksioAnimations.Idle);

        // Wysypisko gets only a teleport. Every other location also connects the NPC, follows it
        // with the camera and registers the global cutscenes built below.
        if (location != Location.Wysypisko)
        {
            // While a save is loading, the character goes to the stored walker index and
            // reconnects only if it was connected. A fresh entry starts at index 0 and always
            // connects.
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
                Teleport(0);
                ConnectNPC(true);
            }

            FollowCamera(true, true);
            CutsceneScript.AddCutscenes(
                        CreateReksioCantMix(GlobalCutscenes.ReksioCantMix),
                        CreateReksioNoCanDo(GlobalCutscenes.ReksioNoCanDo),
                        CreateReksioNotesOpenCutscene(GlobalCutscenes.KretesOpenNotes), 
                        CreateReksioIdleCutscene(GlobalCutscenes.HeroIdle));
        }
        else
        {
            if (ManagerScript.CurrentState == ManagerState.Loading)
            {
                Teleport(walkerIndex);
            }
            else
            {
                Teleport(0);
            }
        }

        AttachObject();
    }
    #endregion

    #region  Cutscenes
    /// <summary>
    /// Walks Reksio with the same walk info used by every cutscene here, then plays a blocking
    /// Disagree animation. CreateReksioCantMix is identical, except that it ends by reverting the
    /// inventory item use.
    /// </summary>
    public virtual RootCutscene CreateReksioNoCanDo(int id)
    {
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false)),

			new NPCMoveCutscene(AdventureItemType.Reksio,
				new NPCWalkInfo(0, 1)
			),

			new BaseGroupCutscene(CutsceneFlags.Blocker,
				new ActorAnimation(
					new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Disagree)
				)
			)
		);
    }

    public virtual RootCutscene CreateReksioCantMix(int id)
    {
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false)),

			new NPCMoveCutscene(AdventureItemType.Reksio,
				new NPCWalkInfo(0, 1)
			),

			new BaseGroupCutscene(CutsceneFlags.Blocker,
				new ActorAnimation(
					new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Disagree)
				)
			),

			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.RevertInventoryItemUse))
		);
    }

    /// <summary>
    /// Hides the notes GUI, walks, plays Nuda_2, waits one second on a TimeBlocker and then shows
    /// the notes.
    /// </summary>
    private RootCutscene CreateReksioNotesOpenCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.HideNotesGUI)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(0, 1)),

            new ActorAnimation(new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_2, 0f, 2f)),

			new TimeBlocker(1.0f),

			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.ShowNotes)
			)
		);
    }

    /// <summary>
    /// Fast-forward is switched on at the start and off again in the group marked
    /// FastForwardMarker. Between them, Nuda_1 or Nuda_2 is picked at random and runs as a blocker.
    /// </summary>
    public virtual RootCutscene CreateReksioIdleCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),

			new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(0, 1)),

			new BaseGroupCutscene(
				CutsceneFlags.Blocker | CutsceneFlags.RandomSubCutscenes,
				new ActorAnimation(new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_1)),
				new ActorAnimation(new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_2))
				),

			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false))
		);
    }

    #endregion

    #region Gniazdo Szczurow

    /// <summary>
    /// Arms a one-shot hook on the searcher's next walk start.
    /// </summary>
    public void Hidden()
    {
        Searcher.WalkStarted += Searcher_WalkStarted;
    }

    /// <summary>
    /// Unsubscribes itself so the hook fires once, then sets CutsceneScript.After so CancelAndPlay
    /// runs from there instead of inside the walk event.
    /// </summary>
    void Searcher_WalkStarted()
    {
        Searcher.WalkStarted -= Searcher_WalkStarted;
        CutsceneScript.After = CancelAndPlay;
    }

    void CancelAndPlay()
    {
        // The goal is read before CancelPathWalk so the beczka_mem cutscene can resume the walk
        // toward it.
        Vector3 goalPos = Searcher.GoalPosition;
        Searcher.CancelPathWalk();

        int queuedCutscene = 0;
        // If a cutscene is running, After is cleared so it no longer points here, and the running
        // cutscene's id is saved. The check cutscene then plays, and the saved cutscene is queued
        // behind it under the global break lock.
        if (CutsceneScript.IsPlaying)
        {
            CutsceneScript.After = null;
            queuedCutscene = CutsceneScript.PlayingCutscene.CutsceneId;
            CutsceneScript.StopCutscene();
            CutsceneScript.PlayCutsceneOnce(GniazdoSzczurowConsts.Cutscenes.beczka_check);
            CutsceneManager.Instance.GlobalBreakLock = true;
            CutsceneScript.QueueCutscene(queuedCutscene);
        }
        else
        {
            CutsceneScript.PlayCutsceneOnce(GniazdoSzczurowConsts.Cutscenes.beczka_check);
            // With no cutscene running, the interrupted walk is rebuilt as a stoppable beczka_mem
            // cutscene that walks to the saved goal. It is queued after the check.
            CutsceneScript.UpdateCutscenes(new RootCutscene(GniazdoSzczurowConsts.Cutscenes.beczka_mem, CutsceneFlags.CanStop,
				new NPCMoveCutscene(AdventureItemType.Reksio,
					new NPCWalkInfo(goalPos)
				)));
            CutsceneManager.Instance.GlobalBreakLock = true;
            CutsceneScript.QueueCutscene(GniazdoSzczurowConsts.Cutscenes.beczka_mem);
        }

    }

    #endregion
}
