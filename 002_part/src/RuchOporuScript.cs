/*
 * Sets up a scene by registering its cutscenes and choosing which one the player sees on arrival,
 * based on the episode, the previous location and saved item states. StartScene runs the base
 * setup and loads subtitles, builds the cutscenes through the private Create... factories and
 * hands them to CutsceneScript, adding two more in Episode 5 only. When a save is being loaded it
 * defers to FinalizeLoadGame; otherwise it hides the map and plays an entry or exit cutscene. Most
 * hint factories share one shape: enable fast forward and a hint, zoom to the target, wait, mark
 * the end of the skippable part, then zoom back to Kretes and set camera follow on it.
 */
using UnityEngine;

[AddComponentMenu("Adventure/RuchOporu/RuchOporuScript")]
public partial class RuchOporuScript : BaseAdventureScene {
	
    #region Base overrides
  
    /// <summary>
    /// The body is empty, so when Unity calls Reset on this component in the editor nothing is
    /// restored or initialised.
    /// </summary>
    private void Reset()
    {
    }

    /// <summary>
    /// Order matters here: cutscenes are registered before any of them is played by id, the Episode
    /// 5 extras are registered before the start-up branch, and PrepareCutsceneTesting runs last,
    /// after both registration and the choice of start cutscene.
    /// </summary>
    public override void StartScene()
    {
        // Runs the base scene setup before subtitles and cutscenes are prepared. The factories
        // below read ManagerScript.CurrentScene.SceneObjects and Colliders while they build, so
        // those transforms are looked up during this call, not when a cutscene later plays.
        base.StartScene();
      

        // Init subs
        SubtitlesManager.Instance.LoadSubtitlesFromSound();

        // Create cutscenes list
        CutsceneScript.AddCutscenes(new []
        {
            CreateEpizod2KretesEnter1Cutscene(RuchOporuConsts.Cutscenes.epizod2_kretes_enter_1),
            CreateEpizod2KretesEnter2Cutscene(RuchOporuConsts.Cutscenes.epizod2_kretes_enter_2),
            CreateEpizod2Winda1PomTalk1Cutscene(RuchOporuConsts.Cutscenes.epizod2_winda1Pom_talk_1),
            CreateEpizod2ToaletaSedesTalk1Cutscene(RuchOporuConsts.Cutscenes.epizod2_toaletaSedes_talk_1),
            CreateEpizod2ToaletaSedesTalk2Cutscene(RuchOporuConsts.Cutscenes.epizod2_toaletaSedes_talk_2),
            CreateEpizod2ToaletaSedesWalk1Cutscene(RuchOporuConsts.Cutscenes.epizod2_toaletaSedes_walk_1),
            CreateEpizod2SwiatloOff2PomTalk1Cutscene(RuchOporuConsts.Cutscenes.epizod2_swiatloOff2pom_talk_1),
            CreateEpizod2SwiatloOnTalk1Cutscene(RuchOporuConsts.Cutscenes.epizod2_swiatloOn_talk_1),
            CreateEpizod2Maszyna4PomTalk1Cutscene(RuchOporuConsts.Cutscenes.epizod2_maszyna4Pom_talk_1),
            CreateEpizod2Maszyna4PomUse1Cutscene(RuchOporuConsts.Cutscenes.epizod2_maszyna4Pom_use_1),
            CreateEpizod2Maszyna4PomTalk2Cutscene(RuchOporuConsts.Cutscenes.epizod2_maszyna4Pom_talk_2),
            CreateEpizod2Maszyna4PomTalk3Cutscene(RuchOporuConsts.Cutscenes.epizod2_maszyna4Pom_talk_3),
            CreateEpizod2WajchyMaszyna4PomTalk1Cutscene(RuchOporuConsts.Cutscenes.epizod2_wajchyMaszyna4Pom_talk_1),
            CreateEpizod2WajchyMaszyna4PomTalk2Cutscene(RuchOporuConsts.Cutscenes.epizod2_wajchyMaszyna4Pom_talk_2),
            CreateEpizod2WajchyMaszyna4PomTalk3Cutscene(RuchOporuConsts.Cutscenes.epizod2_wajchyMaszyna4Pom_talk_3),
            CreateEpizod2WajchyMaszyna4PomTalk4Cutscene(RuchOporuConsts.Cutscenes.epizod2_wajchyMaszyna4Pom_talk_4),
            CreateWinda1PomUse1Cutscene(RuchOporuConsts.Cutscenes.winda1Pom_use_1),
            CreateWinda5PomUse1Cutscene(RuchOporuConsts.Cutscenes.winda5Pom_use_1),
            CreateEpisode2AlfredoFernandoTalk1Cutscene(RuchOporuConsts.Cutscenes.epizod2_alfredofernando_talk_1),
            CreateEpisode2AlfredoFernandoTalk2Cutscene(RuchOporuConsts.Cutscenes.epizod2_alfredofernando_talk_2),
            CreateEpisode2AlfredoFernandoTalk3Cutscene(RuchOporuConsts.Cutscenes.epizod2_alfredofernando_talk_3),
            CreateWinda5PomTalk1Cutscene(RuchOporuConsts.Cutscenes.epizod2_winda5Pom_talk_1),
            CreateEpizod2LupaTake1Cutscene(RuchOporuConsts.Cutscenes.epizod2_lupa_take_1),
            CreateKretesEnterModulLupa(RuchOporuConsts.Cutscenes.kretes_enter_modullupa),
            CreateKretesExit1ModulLupa(RuchOporuConsts.Cutscenes.kretes_exit_1_modullupa),
            CreateEpizod2WajchyMaszyna4PomTalk5Cutscene(RuchOporuConsts.Cutscenes.epizod2_wajchyMaszyna4Pom_talk_5),
            CreateEpizod2WajchyMaszyna4PomTalk6Cutscene(RuchOporuConsts.Cutscenes.epizod2_wajchyMaszyna4Pom_talk_6),
            CreateWinda5PomEnterTalk1(RuchOporuConsts.Cutscenes.winda5pom_enter_talk_1),
            CreateSchody5PomEnterTalk1(RuchOporuConsts.Cutscenes.schody5pom_enter_talk_1),
            CreateWinda5PomEnterTalk2(RuchOporuConsts.Cutscenes.winda5pom_enter_talk_2),
            CreateEpisode2FernandoTalk1Cutscene(RuchOporuConsts.Cutscenes.epizod2_fernando_talk_1),
            CreateEpisode2AlfredoTalk1Cutscene(RuchOporuConsts.Cutscenes.epizod2_alfredo_talk_1),
            CreateKretesExitCutscene(RuchOporuConsts.Cutscenes.kretes_exit_1),
            CreateKretesExit2ModulLupa(RuchOporuConsts.Cutscenes.kretes_exit_2_modullupa),
            CreateSoczewkaTakeCutscene(RuchOporuConsts.Cutscenes.soczewka_take),
            CreateZarowkaTakeCutscene(RuchOporuConsts.Cutscenes.zarowka_take),
            CreateLupaSoczewkaMixCutscene(RuchOporuConsts.Cutscenes.lupa_soczewka_mix),
            CreateLupaLezyCutscene(RuchOporuConsts.Cutscenes.lupa_lezy),
            CreateZarowkaNaLampaCutscene(RuchOporuConsts.Cutscenes.zarowka_na_lampka),
            CreateDisabledModulLupaCutscene(RuchOporuConsts.Cutscenes.disabled_modul_lupa),
            CreateModulLupaBezLupaCutscene(RuchOporuConsts.Cutscenes.modul_lupa_bez_lupa),
            CreateModulLupaBezZarowkaCutscene(RuchOporuConsts.Cutscenes.modul_lupa_bez_zarowka),
            CreateKretesEnter2ModulLupa(RuchOporuConsts.Cutscenes.modul_lupa_enter_2),
            CreateZarowkaTake2Cutscene(RuchOporuConsts.Cutscenes.zarowka_take_2),
            CreateFlagaTalk1Cutscene(RuchOporuConsts.Cutscenes.flaga_talk_1),
            CreatePom2EnterTalk1Cutscene(RuchOporuConsts.Cutscenes.pom2_enter_talk_1),
            CreateHint1Cutscene(RuchOporuConsts.Cutscenes.hint1),
            CreateHint2Cutscene(RuchOporuConsts.Cutscenes.hint2),
            CreateHint3Cutscene(RuchOporuConsts.Cutscenes.hint3),
            CreateHint4Cutscene(RuchOporuConsts.Cutscenes.hint4),
            CreateHint5Cutscene(RuchOporuConsts.Cutscenes.hint5),
            CreateHint6Cutscene(RuchOporuConsts.Cutscenes.hint6),
            CreateHint7Cutscene(RuchOporuConsts.Cutscenes.hint7),
            CreateHint8Cutscene(RuchOporuConsts.Cutscenes.hint8),
            CreateHint9Cutscene(RuchOporuConsts.Cutscenes.hint9),
            CreateHint10Cutscene(RuchOporuConsts.Cutscenes.hint10),
            CreateHint11Cutscene(RuchOporuConsts.Cutscenes.hint11),
            CreateHint12Cutscene(RuchOporuConsts.Cutscenes.hint12),
            CreateHint13Cutscene(RuchOporuConsts.Cutscenes.hint13),
            CreateHint14Cutscene(RuchOporuConsts.Cutscenes.hint14),
            CreateHint15Cutscene(RuchOporuConsts.Cutscenes.hint15),
            CreateHint16Cutscene(RuchOporuConsts.Cutscenes.hint16)
        });

        // Only Episode 5 gets these two cutscenes. In any other episode their ids are never
        // registered, so nothing may play them outside Episode 5.
        if (ManagerScript.CurrentEpisode == Episode.Episode5)
        {
            // A second AddCutscenes call adds to the set registered above; each factory receives
            // the id it is paired with from RuchOporuConsts.Cutscenes, so adding a cutscene needs
            // both a constant and an entry here.
            CutsceneScript.AddCutscenes(new[]
            {
                CreateDoor1PomStraznikTalk1Cutscene(RuchOporuConsts.Cutscenes.epizod5_door1PomStraznik_talk_1),
                CreateDoor3PomStraznikTalk1Cutscene(RuchOporuConsts.Cutscenes.epizod5_door3PomStraznik_talk_1)
            });
        }
        // Prepare interface

        if (ManagerScript.CurrentState == ManagerState.Loading)
        {
            // A loading save takes this branch instead of the entry logic below: the map flag is
            // not touched and no entry or exit cutscene is started here.
            FinalizeLoadGame();
        }
        else
        {
            // The map is hidden for every non-loading start, before the episode is checked,
            // including episodes that the switch below does not handle.
            ManagerScript.IsMapVisible = false;
            // Only Episode 3 and Episode 5 have cases. For any other episode no start cutscene is
            // played, and the scene opens after only the map has been hidden.
            switch (ManagerScript.CurrentEpisode)
            {
            case Episode.Episode3:
                {
                    // Arriving from the Lupa location means Kretes is leaving the magnifier
                    // module, so an exit cutscene is chosen instead of an entry one.
                    if (ManagerScript.PrevLocation == Location.Lupa)
                    {
                        // Both NPC items must be in RO_AlfredoFernandoTalk4 for the first exit
                        // cutscene. If only one of them is in that state, for example AlfredoRO in
                        // RO_AlfredoFernandoTalk4 and FernandoRO in any other state, the else
                        // branch plays kretes_exit_2_modullupa.
                        if (ManagerScript.CheckItemState(AdventureItemType.AlfredoRO, AdventureState.RO_AlfredoFernandoTalk4) && ManagerScript.CheckItemState(AdventureItemType.FernandoRO, AdventureState.RO_AlfredoFernandoTalk4))
                        {
                            // PlayCutsceneOnce takes the same id constant that was registered
                            // above, so the factory passed that id and this call refer to the same
                            // cutscene.
                            CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.kretes_exit_1_modullupa);
                        }
                        else
                        {
                            //pierwsze wyjscie
                            CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.kretes_exit_2_modullupa);
                        }
                    }
                    else
                    {
                        // When Kretes does not arrive from Lupa, the entry cutscene depends on the
                        // state of the ROEnterExit item. Only two states are handled, and any
                        // other state falls through with no start cutscene.
                        switch (ManagerScript.GetAdventureItem(AdventureItemType.ROEnterExit).CurrentState)
                        {
                        // ItemSpawned is the untouched state of the enter/exit item, and it
                        // selects the first entry cutscene.
                        case AdventureState.ItemSpawned:
                            CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.epizod2_kretes_enter_1);
                            break;
                        // After RO_EnterExit_Episode2_Entered has been set, the second entry
                        // cutscene is used instead of the first.
                        case AdventureState.RO_EnterExit_Episode2_Entered:
                            // Only this case deactivates the fade effect object and all its
                            // children before playing. The ItemSpawned case and both Episode 5
                            // cases leave that object as it is.
                            FadeEffectScript.gameObject.SetActiveRecursively(false);
                            CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.epizod2_kretes_enter_2);
                            break;
                        }
                    }
                }
                break;
            // Episode 5 never checks the NPC states or the ROEnterExit item. Which cutscene plays
            // depends only on whether the previous location was Lupa.
            case Episode.Episode5:
                {
                    // Unlike Episode 3, coming back from Lupa here always plays
                    // kretes_exit_2_modullupa, whatever state AlfredoRO and FernandoRO are in.
                    if (ManagerScript.PrevLocation == Location.Lupa)
                    {
                        //pierwsze wyjscie
                        CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.kretes_exit_2_modullupa);
                    }
                    else
                    {
                        // Every other arrival in Episode 5 reuses epizod2_kretes_enter_2. The fade
                        // effect object is not deactivated first, which differs from the matching
                        // Episode 3 case.
                        CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.epizod2_kretes_enter_2);
                    }
                }
                break;
            }

        
        }
        

       
        // Receives the type that holds the cutscene id constants, after all registration and after
        // the start cutscene has been chosen.
        PrepareCutsceneTesting(typeof(RuchOporuConsts.Cutscenes));
    }
    # endregion

    #region Cutscene

    /// <summary>
    /// Hint for the ROToaleta item. The hint and the first zoom are both aimed at the Toaleta scene
    /// object, and the rest is the shared hint ending.
    /// </summary>
    private RootCutscene CreateHint1Cutscene(int id)
    {
        // The two flags are combined with a bitwise OR so both apply to the whole root cutscene.
        // Steps run in array order, and the only command group carrying FastForwardMarker is the
        // one that switches fast forward back off, after the TimeBlocker.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[]
        {
             new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.ROToaleta),
            }),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.SceneObjects[RuchOporuConsts.Objects.Toaleta].transform),                          
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
            }),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RuchOporuConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RuchOporuConsts.Objects.KretesObject, false),
            }),
        });
    }

    /// <summary>
    /// This builds exactly the same sequence as CreateHint1Cutscene: the same ROToaleta hint, the
    /// same Toaleta zoom target and the same ending. Only the id differs.
    /// </summary>
    private RootCutscene CreateHint2Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[]
        {
             new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.ROToaleta),
            }),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.SceneObjects[RuchOporuConsts.Objects.Toaleta].transform),                          
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
            }),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RuchOporuConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RuchOporuConsts.Objects.KretesObject, false),
            }),
        });
    }

    /// <summary>
    /// Hints the ROWlacznik2Pom item. The zoom target comes from the Colliders table, not
    /// SceneObjects, using the Wlacznik2Pom collider.
    /// </summary>
    private RootCutscene CreateHint3Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[]
        {
             new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.ROWlacznik2Pom),
            }),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[RuchOporuConsts.Colliders.Wlacznik2Pom].transform),                          
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
            }),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RuchOporuConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RuchOporuConsts.Objects.KretesObject, false),
            }),
        });
    }

    /// <summary>
    /// Same shape as the other switch hints, here for ROWlacznik3Pom, zooming to the Wlacznik3Pom
    /// collider.
    /// </summary>
    private RootCutscene CreateHint4Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[]
        {
             new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.ROWlacznik3Pom),
            }),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[RuchOporuConsts.Colliders.Wlacznik3Pom].transform),                          
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
            }),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RuchOporuConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RuchOporuConsts.Objects.KretesObject, false),
            }),
        });
    }

    /// <summary>
    /// Same shape as the other switch hints, here for ROWlacznik4Pom, zooming to the Wlacznik4Pom
    /// collider.
    /// </summary>
    private RootCutscene CreateHint5Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[]
        {
             new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.ROWlacznik4Pom),
            }),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[RuchOporuConsts.Colliders.Wlacznik4Pom].transform),                          
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
            }),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RuchOporuConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RuchOporuConsts.Objects.KretesObject, false),
            }),
        });
    }

    /// <summary>
    /// Uses EnableNPCHint instead of EnableHint and enables it for two NPC items in one group. The
    /// camera zooms to the lupa_place scene object, not to either NPC.
    /// </summary>
    private RootCutscene CreateHint6Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[]
        {
             new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.AlfredoRO),
                new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.FernandoRO),
            }),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.SceneObjects[RuchOporuConsts.Objects.lupa_place].transform),                          
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
            }),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RuchOporuConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RuchOporuConsts.Objects.KretesObject, false),
            }),
        });
    }

    /// <summary>
    /// Hints ROBiurko5Pom and zooms to the Biurko collider. Hint12, Hint14, Hint15 and Hint16 build
    /// exactly the same sequence, so changing one of them leaves the others unchanged.
    /// </summary>
    private RootCutscene CreateHint7Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[]
        {
             new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.ROBiurko5Pom),
            }),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[RuchOporuConsts.Colliders.Biurko].transform),                          
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
            }),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RuchOporuConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RuchOporuConsts.Objects.KretesObject, false),
            }),
        });
    }

    /// <summary>
    /// Hints ROMaszyna4Pom and zooms to the Maszyna4Pom collider, then returns to Kretes like the
    /// other hints.
    /// </summary>
    private RootCutscene CreateHint8Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[]
        {
             new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.ROMaszyna4Pom),
            }),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[RuchOporuConsts.Colliders.Maszyna4Pom].transform),                          
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
            }),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RuchOporuConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RuchOporuConsts.Objects.KretesObject, false),
            }),
        });
    }

    /// <summary>
    /// Hints ROSoczewka and zooms to the Soczewka collider.
    /// </summary>
    private RootCutscene CreateHint9Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[]
        {
             new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.ROSoczewka),
            }),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[RuchOporuConsts.Colliders.Soczewka].transform),                          
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
            }),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RuchOporuConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RuchOporuConsts.Objects.KretesObject, false),
            }),
        });
    }

    /// <summary>
    /// Hints ROLupa, but the zoom target is the LupaZepsuta collider, so the item name and the
    /// collider key differ here.
    /// </summary>
    private RootCutscene CreateHint10Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[]
        {
             new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.ROLupa),
            }),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[RuchOporuConsts.Colliders.LupaZepsuta].transform),                          
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
            }),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RuchOporuConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RuchOporuConsts.Objects.KretesObject, false),
            }),
        });
    }

    /// <summary>
    /// Holds a single group that turns fast forward on. It has no hint, no camera zoom, no
    /// TimeBlocker and no FastForwardMarker group, so none of the shared hint ending runs.
    /// </summary>
    private RootCutscene CreateHint11Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[]
        {
             new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
            }),
        });
    }

    /// <summary>
    /// Same ROBiurko5Pom hint and Biurko zoom as CreateHint7Cutscene, registered under its own id.
    /// </summary>
    private RootCutscene CreateHint12Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[]
        {
             new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.ROBiurko5Pom),
            }),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[RuchOporuConsts.Colliders.Biurko].transform),                          
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
            }),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RuchOporuConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RuchOporuConsts.Objects.KretesObject, false),
            }),
        });
    }

    /// <summary>
    /// Chooses its hint at play time instead of fixing it when it is built. Both conditional groups
    /// test ROWlacznik3Pom against RO_Swiatlo3PomOn; one uses AbortOnFalse and the other
    /// AbortOnTrue, so the state selects between the switch hint and the bulb (Zarowka3Pom) hint.
    /// The Colliders lookups inside both groups still happen at build time, so both the
    /// Wlacznik3Pom and Zarowka3Pom colliders are read while the cutscene is built. After either
    /// branch, the usual TimeBlocker, marker and return to Kretes follow.
    /// </summary>
    private RootCutscene CreateHint13Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[]
        {
             new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
            }),
             
             
             
            new ConditionalGroupCutscene(1, CutsceneFlags.Blocker, AdventureItemType.ROWlacznik3Pom, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, AdventureState.RO_Swiatlo3PomOn,
                new CutsceneCommandGroup(new[]
                {                   
                    new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.ROWlacznik3Pom),
                }),
                new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[RuchOporuConsts.Colliders.Wlacznik3Pom].transform)      
            ),
            
             new ConditionalGroupCutscene(2, CutsceneFlags.Blocker, AdventureItemType.ROWlacznik3Pom, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnTrue, AdventureState.RO_Swiatlo3PomOn,
                new CutsceneCommandGroup(new[]
                {
                    
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.ROZarowka3Pom),
                }),
                new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[RuchOporuConsts.Colliders.Zarowka3Pom].transform)      
            ),
            
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
            }),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RuchOporuConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RuchOporuConsts.Objects.KretesObject, false),
            }),
        });
    }

    /// <summary>
    /// Same ROBiurko5Pom hint and Biurko zoom as CreateHint7Cutscene, registered under its own id.
    /// </summary>
    private RootCutscene CreateHint14Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[]
        {
             new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.ROBiurko5Pom),
            }),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[RuchOporuConsts.Colliders.Biurko].transform),                          
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
            }),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RuchOporuConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RuchOporuConsts.Objects.KretesObject, false),
            }),
        });
    }

    /// <summary>
    /// Same ROBiurko5Pom hint and Biurko zoom as CreateHint7Cutscene, registered under its own id.
    /// </summary>
    private RootCutscene CreateHint15Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[]
        {
             new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.ROBiurko5Pom),
            }),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[RuchOporuConsts.Colliders.Biurko].transform),                          
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
            }),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RuchOporuConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RuchOporuConsts.Objects.KretesObject, false),
            }),
        });
    }

    /// <summary>
    /// Same ROBiurko5Pom hint and Biurko zoom as CreateHint7Cutscene, registered under its own id.
    /// </summary>
    private RootCutscene CreateHint16Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[]
        {
             new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.ROBiurko5Pom),
            }),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[RuchOporuConsts.Colliders.Biurko].transform),                          
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
            }),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RuchOporuConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RuchOporuConsts.Objects.KretesObject, false),
            }),
        });
    }

    #region Modul lupa


    /// <summary>
    /// Used when the magnifier module cannot be used yet. It plays Kretes's line kr_ro087 inside
    /// the fast-forward bracket.
    /// </summary>
    RootCutscene CreateDisabledModulLupaCutscene(int id)
    {
        // The body goes to CreateROKretesWalkCutscene together with the lupa_place and lupa_look
        // objects. CreateModulLupaBezLupaCutscene passes the same two objects, so both lupa
        // cutscenes share the same positions. The same speech event id goes to both the
        // ActorAnimation and KretesSpeechCutscene, so the two clips, Nuda4 and then Gada2, and the
        // spoken line refer to one recording.
        return CreateROKretesWalkCutscene(id, RuchOporuConsts.Objects.lupa_place, RuchOporuConsts.Objects.lupa_look, new Cutscene[]
        {      
            new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
            }),
            new ActorAnimation(CutsceneFlags.Default,  SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro087, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro087),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
            })
        });
    }

    /// <summary>
    /// Built the same way as CreateDisabledModulLupaCutscene, with two differences: it plays the
    /// line kr_ro089, and it uses the Gada2 clip alone.
    /// </summary>
    RootCutscene CreateModulLupaBezLupaCutscene(int id)
    {
        // The same lupa_place and lupa_look objects and the same fast-forward bracket are used as
        // in CreateDisabledModulLupaCutscene. Only the spoken line and the animation clips change.
        return CreateROKretesWalkCutscene(id, RuchOporuConsts.Objects.lupa_place, RuchOporuConsts.Objects.lupa_look, new Cutscene[]
        {      
            new CutsceneCommandGroup(new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
            }),
            new ActorAnimation(CutsceneFlags.Default,  SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro089, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro089),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new[]
            {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
            })
        });
    }
        #endregion
    #endregion
}
