/*
 * Builds the scene's whole cutscene library as nested RootCutscene trees and registers them with
 * CutsceneScript when StartScene runs. Each private Create method only builds and returns one tree
 * for an id from Piwnica2Consts.Cutscenes. The tree is made of command groups, NPC walks, actor
 * animations, sounds, camera steps and waits, and playback is later started by id through
 * CutsceneScript. After registration, StartScene hands a save being loaded to FinalizeLoadGame, or
 * hides the map and plays the wstep intro. The class keeps no progress state of its own. It
 * affects the game through TriggerEvent, item UI, SetLocation and QuickSave commands inside the
 * trees, and through ConditionalGroupCutscene checks on item state. SceneUpdate adds a
 * developer-only key that replays the tutorial cutscene.
 */
using UnityEngine;
using static SoundSystemEvents.PK2Speech;

/// <summary>
/// Overrides StartScene and SceneUpdate from BaseAdventureScene. The remaining private methods
/// either build a RootCutscene for a given id or serve the developer key check.
/// </summary>
public class PiwnicaKretesa2:BaseAdventureScene
{
    public TutorialView subTutorial;
    
    #region Init
    /// <summary>
    /// Does no work. The hint factories and CreateKlatkaUseFinishedCutscene read
    /// ManagerScript.CurrentScene while building their trees, and building happens in StartScene
    /// rather than here.
    /// </summary>
    public PiwnicaKretesa2()
    {

    }

    /// <summary>
    /// Runs setup in a fixed order: base setup, subtitle loading, registration of the full cutscene
    /// array, then either load finalization or the intro, and last the cutscene-testing
    /// preparation.
    /// </summary>
    public override void StartScene()
    {
        // Called before the cutscene array is built. Keep it first so any base-class setup has run
        // before the factories below read ManagerScript.CurrentScene.Colliders and SceneObjects.
        base.StartScene();
        SubtitlesManager.Instance.LoadSubtitlesFromSound(null);
        // Each factory is called once here, in array order, and its tree is handed over in a
        // single AddCutscenes call. The hint factories and CreateKlatkaUseFinishedCutscene fetch
        // Transform references from ManagerScript.CurrentScene at this moment, so those entries
        // must exist when StartScene runs, not only when the cutscene plays. Some ids go through
        // factories with different names: rower_lina_prawa_mix uses CreateLinaPrawaUseCutscene and
        // winda_use uses CreateKlatkaUseFinishedCutscene. CreateOtherItemCutscene is registered
        // four times with different walk targets and sound ids.
        CutsceneScript.AddCutscenes(new RootCutscene[]{
            CreateWstepCutscene(Piwnica2Consts.Cutscenes.wstep),
            CreateKretesNoCanDoCutscene(Piwnica2Consts.Cutscenes.kretes_nocando),
            CreateMiskaTakeCutscene(Piwnica2Consts.Cutscenes.miska_take),
            CreateZiarnoTakeCutscene(Piwnica2Consts.Cutscenes.ziarno_take),
            CreateZiarnoMiskaMixCutscene(Piwnica2Consts.Cutscenes.ziarno_miska_mix),
            CreateMiskaNoraMixCutscene(Piwnica2Consts.Cutscenes.nora_ziarno_miska_mix),
            CreateNoraUseCutscene(Piwnica2Consts.Cutscenes.nora_przed_chomikiem_use),
            CreateChomikTakeCutscene(Piwnica2Consts.Cutscenes.chomik_take),
            CreateLancuch1TakeCutscene(Piwnica2Consts.Cutscenes.lancuch1_take),
            CreateLancuch2TakeCutscene(Piwnica2Consts.Cutscenes.lancuch2_take),
            CreateLancuchyMixCutscene(Piwnica2Consts.Cutscenes.lancuchy_mix),
            CreateSzpulaTakeCutscene(Piwnica2Consts.Cutscenes.szpula_take),
            CreateKlatkaTakeCutscene(Piwnica2Consts.Cutscenes.klatka_take),
            CreateRowerSzpulaMixCutscene(Piwnica2Consts.Cutscenes.rower_szpula_mix),
            CreateRowerLancuchyMixCutscene(Piwnica2Consts.Cutscenes.rower_lancuchy_mix),
            CreateRowerChomikMixCutscene(Piwnica2Consts.Cutscenes.rower_chomik_mix),
            CreateRowerMiskaMixCutscene(Piwnica2Consts.Cutscenes.rower_ziarno_miska_mix),
            CreateRowerUseCutscene(Piwnica2Consts.Cutscenes.rower_use),
            CreateBiezniaUseCutscene(Piwnica2Consts.Cutscenes.bieznia_use),
            CreateKolowrotUseCutscene(Piwnica2Consts.Cutscenes.kolowrot_use),
            CreateLinaLewaCutscene(Piwnica2Consts.Cutscenes.lina_lewa_use),
            CreateDziuraUseCutscene(Piwnica2Consts.Cutscenes.dziura_use),
            CreateLinaPrawaUseCutscene(Piwnica2Consts.Cutscenes.rower_lina_prawa_mix),
            CreateLinaPrawaDontUseCutscene(Piwnica2Consts.Cutscenes.lina_prawa_dont_use),
            CreateLinaKlatkaMixCutscene(Piwnica2Consts.Cutscenes.lina_lewa_klatka_mix),
            CreateKlatkaUseFinishedCutscene(Piwnica2Consts.Cutscenes.winda_use),
            CreateKlatkaDontUse1Cutscene(Piwnica2Consts.Cutscenes.winda_dont_use_1),
            CreateKlatkaDontUse2Cutscene(Piwnica2Consts.Cutscenes.winda_dont_use_2),
            CreateTorturyCutscene(Piwnica2Consts.Cutscenes.tortury_use),
            CreateTutorialCutscene(Piwnica2Consts.Cutscenes.tutorial1,PK2.na_dod22),
            CreateOtherItemCutscene(Piwnica2Consts.Cutscenes.karabin_use,
                                    Piwnica2Consts.Objects.dodatekiUse,
                                    Piwnica2Consts.Objects.MainCamera,
                                    PK2.kr_dod23),
            CreateOtherItemCutscene(Piwnica2Consts.Cutscenes.rudolf_use,
                                    Piwnica2Consts.Objects.rowerSzpulaMix,
                                    Piwnica2Consts.Objects.MainCamera,
                                    PK2.kr_dod27),
            CreateOtherItemCutscene(Piwnica2Consts.Cutscenes.spodek_use,
                                    Piwnica2Consts.Objects.spodekUse,
                                    Piwnica2Consts.Objects.MainCamera,
                                    PK2.kr_dod26),
            CreateOtherItemCutscene(Piwnica2Consts.Cutscenes.zloto_use,
                                    Piwnica2Consts.Objects.zlotoUse,
                                    Piwnica2Consts.Objects.MainCamera,
                                    PK2.kr_dod25),
            CreateHint1Cutscene(Piwnica2Consts.Cutscenes.hint1),
            CreateHint2Cutscene(Piwnica2Consts.Cutscenes.hint2),
            
            CreateHint4Cutscene(Piwnica2Consts.Cutscenes.hint4),
            CreateHint5Cutscene(Piwnica2Consts.Cutscenes.hint5),
            CreateHint6Cutscene(Piwnica2Consts.Cutscenes.hint6),
            CreateHint7Cutscene(Piwnica2Consts.Cutscenes.hint7),
            CreateHint8Cutscene(Piwnica2Consts.Cutscenes.hint8),
            CreateHint9Cutscene(Piwnica2Consts.Cutscenes.hint9),
            CreateHint10Cutscene(Piwnica2Consts.Cutscenes.hint10),

            CreateHint12Cutscene(Piwnica2Consts.Cutscenes.hint12),
            CreateHint13Cutscene(Piwnica2Consts.Cutscenes.hint13),
            CreateHint14Cutscene(Piwnica2Consts.Cutscenes.hint14),
            CreateHint15Cutscene(Piwnica2Consts.Cutscenes.hint15),
            CreateHint16Cutscene(Piwnica2Consts.Cutscenes.hint16),
            CreateHint17Cutscene(Piwnica2Consts.Cutscenes.hint17)
        });

        // Chooses between restoring a save and a fresh entry. The map flags and the intro belong
        // only to the fresh-entry branch.
        if(ManagerScript.CurrentState == ManagerState.Loading)
        {
            // On load none of the wstep steps run: no teleport to startKretes, no
            // Verb_E2_WindaTask_Start event and no intro quick save are issued from this method.
            FinalizeLoadGame();
        }
        else
        {
            // Both map flags are cleared before the intro starts, and nothing in this class sets
            // them back to true.
            ManagerScript.IsMapVisible = false;
            ManagerScript.IsMapAvailable = false;
            // Plays the intro by the wstep id that the AddCutscenes call above has just
            // registered, so this call must stay below that registration.
            CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.wstep);
        }
        // Runs in both branches, after all cutscenes are registered, with an empty int array as
        // its second argument.
        PrepareCutsceneTesting(typeof(Piwnica1Consts.Cutscenes),new int[]{});
    }

    #endregion
    #region Hints
    
    /// <summary>
    /// Hint for MiskaPiwnica2 that focuses the miska collider. The other hint factories copy this
    /// shape exactly. They differ only in the item given to EnableHint, an optional trailing number
    /// after it, and the transform the first zoom targets.
    /// </summary>
    private RootCutscene CreateHint1Cutscene(int id)
    {
        // IgnoreCursorLock and DisableQuickSave are combined with a bitwise OR, so CutsceneFlags
        // works as a flags enum. The steps run in array order: fast forward on together with
        // EnableHint, zoom 8 onto the item, a TimeBlocker of 2, the FastForwardMarker group that
        // turns fast forward off, zoom 16 back onto KretesObject, then SetCameraFollow on
        // KretesObject with false. Both Transform lookups run while StartScene builds the array,
        // not when the hint is played.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
                                new Cutscene[]{
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                                        new CutsceneCommand(CutsceneCommandType.EnableHint,AdventureItemType.MiskaPiwnica2)
				    ),
                                    new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[Piwnica2Consts.Colliders.miska].transform),
                                    new TimeBlocker(2), 
                                    new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                                                             new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                    ),
                                    new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[Piwnica2Consts.Objects.KretesObject].transform),
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.SetCameraFollow,Piwnica2Consts.Objects.KretesObject, false)
				        )                
                                });
    }

    /// <summary>
    /// Hint for ZiarnoPiwnica2, zooming on the ziarno collider with the same steps as
    /// CreateHint1Cutscene.
    /// </summary>
    private RootCutscene CreateHint2Cutscene(int id)
    {
        // EnableHint gets only the item here. From CreateHint10Cutscene on, a trailing number is
        // passed as well. The only FastForwardMarker group in this tree is the one that switches
        // fast forward back off before the camera returns to KretesObject.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
                                new Cutscene[]{
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                                        new CutsceneCommand(CutsceneCommandType.EnableHint,AdventureItemType.ZiarnoPiwnica2)
				    ),
                                    new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[Piwnica2Consts.Colliders.ziarno].transform),
                                    new TimeBlocker(2), 
                                    new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                                                             new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                    ),
                                    new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[Piwnica2Consts.Objects.KretesObject].transform),
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.SetCameraFollow,Piwnica2Consts.Objects.KretesObject, false)
				        )                
                                });
    }
    
    /// <summary>
    /// Hint for NoraPiwnica2 that zooms on the nora collider.
    /// </summary>
    private RootCutscene CreateHint4Cutscene(int id)
    {
        // Colliders[Piwnica2Consts.Colliders.nora] is evaluated when StartScene builds the
        // cutscene list. A problem with that lookup therefore shows up at scene start, not when
        // the hint is requested.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
                                new Cutscene[]{
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                                        new CutsceneCommand(CutsceneCommandType.EnableHint,AdventureItemType.NoraPiwnica2)
				    ),
                                    new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[Piwnica2Consts.Colliders.nora].transform),
                                    new TimeBlocker(2), 
                                    new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                                                             new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                    ),
                                    new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[Piwnica2Consts.Objects.KretesObject].transform),
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.SetCameraFollow,Piwnica2Consts.Objects.KretesObject, false)
				        )                
                                });
    }

    /// <summary>
    /// Hint for ChomikPiwnica2 that zooms on the chomik collider.
    /// </summary>
    private RootCutscene CreateHint5Cutscene(int id)
    {
        // The item passed to EnableHint and the collider key for the first zoom are independent
        // arguments. If the item is moved to another collider, both must be changed together.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
                                new Cutscene[]{
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                                        new CutsceneCommand(CutsceneCommandType.EnableHint,AdventureItemType.ChomikPiwnica2)
				    ),
                                    new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[Piwnica2Consts.Colliders.chomik].transform),
                                    new TimeBlocker(2), 
                                    new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                                                             new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                    ),
                                    new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[Piwnica2Consts.Objects.KretesObject].transform),
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.SetCameraFollow,Piwnica2Consts.Objects.KretesObject, false)
				        )                
                                });
    }

    /// <summary>
    /// Hint for SzpulaPiwnica2 that zooms on the szpula collider.
    /// </summary>
    private RootCutscene CreateHint6Cutscene(int id)
    {
        // Same steps as CreateHint1Cutscene. Only the EnableHint item and the collider key differ.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
                                new Cutscene[]{
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                                        new CutsceneCommand(CutsceneCommandType.EnableHint,AdventureItemType.SzpulaPiwnica2)
				    ),
                                    new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[Piwnica2Consts.Colliders.szpula].transform),
                                    new TimeBlocker(2), 
                                    new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                                                             new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                    ),
                                    new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[Piwnica2Consts.Objects.KretesObject].transform),
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.SetCameraFollow,Piwnica2Consts.Objects.KretesObject, false)
				        )                
                                });
    }

    /// <summary>
    /// Hint for KlatkaPiwnica2 that zooms on the klatka0 collider.
    /// </summary>
    private RootCutscene CreateHint7Cutscene(int id)
    {
        // CreateHint17Cutscene enables the same KlatkaPiwnica2 hint but aims the first zoom at the
        // klatkaLinaMix scene object instead of this collider. The two hints therefore differ only
        // in camera target.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
                                new Cutscene[]{
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                                        new CutsceneCommand(CutsceneCommandType.EnableHint,AdventureItemType.KlatkaPiwnica2)
				    ),
                                    new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[Piwnica2Consts.Colliders.klatka0].transform),
                                    new TimeBlocker(2), 
                                    new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                                                             new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                    ),
                                    new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[Piwnica2Consts.Objects.KretesObject].transform),
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.SetCameraFollow,Piwnica2Consts.Objects.KretesObject, false)
				        )                
                                });
    }

    /// <summary>
    /// Hint for Lancuch1Piwnica2 that zooms on the lancuch1 collider.
    /// </summary>
    private RootCutscene CreateHint8Cutscene(int id)
    {
        // Lancuch1Piwnica2 and Lancuch2Piwnica2 have separate hints with separate colliders,
        // although both chain pickups walk Kretes to the same lancuchyTake spot.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
                                new Cutscene[]{
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                                        new CutsceneCommand(CutsceneCommandType.EnableHint,AdventureItemType.Lancuch1Piwnica2)
				    ),
                                    new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[Piwnica2Consts.Colliders.lancuch1].transform),
                                    new TimeBlocker(2), 
                                    new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                                                             new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                    ),
                                    new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[Piwnica2Consts.Objects.KretesObject].transform),
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.SetCameraFollow,Piwnica2Consts.Objects.KretesObject, false)
				        )                
                                });
    }

    /// <summary>
    /// Hint for Lancuch2Piwnica2 that zooms on the lancuch2 collider.
    /// </summary>
    private RootCutscene CreateHint9Cutscene(int id)
    {
        // Mirrors CreateHint8Cutscene with the second chain's item type and collider key.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
                                new Cutscene[]{
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                                        new CutsceneCommand(CutsceneCommandType.EnableHint,AdventureItemType.Lancuch2Piwnica2)
				    ),
                                    new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[Piwnica2Consts.Colliders.lancuch2].transform),
                                    new TimeBlocker(2), 
                                    new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                                                             new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                    ),
                                    new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[Piwnica2Consts.Objects.KretesObject].transform),
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.SetCameraFollow,Piwnica2Consts.Objects.KretesObject, false)
				        )                
                                });
    }

    /// <summary>
    /// Hint for BiezniaPiwnica2 with a trailing 2, zooming on the rower2 collider.
    /// </summary>
    private RootCutscene CreateHint10Cutscene(int id)
    {
        // Four hints share BiezniaPiwnica2 and tell themselves apart only by the trailing number
        // and the zoom target: this one uses 2 with rower2, CreateHint12Cutscene uses 1 and 2 with
        // rower1, CreateHint14Cutscene uses 0 with rower0, and CreateHint15Cutscene uses 3 with
        // miskaRowerColl.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
                                new Cutscene[]{
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                                        new CutsceneCommand(CutsceneCommandType.EnableHint,AdventureItemType.BiezniaPiwnica2,2)
				    ),
                                    new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[Piwnica2Consts.Colliders.rower2].transform),
                                    new TimeBlocker(2), 
                                    new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                                                             new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                    ),
                                    new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[Piwnica2Consts.Objects.KretesObject].transform),
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.SetCameraFollow,Piwnica2Consts.Objects.KretesObject, false)
				        )                
                                });
    }
    
    /// <summary>
    /// Hint that issues two EnableHint commands for BiezniaPiwnica2, with 1 and with 2, but zooms
    /// only on the rower1 collider.
    /// </summary>
    private RootCutscene CreateHint12Cutscene(int id)
    {
        // Both EnableHint commands sit in the first group beside fast forward on, so both are
        // issued before the single camera zoom. The 2 entry is the same one CreateHint10Cutscene
        // enables on its own.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
                                new Cutscene[]{
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                                        new CutsceneCommand(CutsceneCommandType.EnableHint,AdventureItemType.BiezniaPiwnica2,1),
                                        new CutsceneCommand(CutsceneCommandType.EnableHint,AdventureItemType.BiezniaPiwnica2,2)
				    ),
                                    new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[Piwnica2Consts.Colliders.rower1].transform),
                                    new TimeBlocker(2), 
                                    new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                                                             new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                    ),
                                    new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[Piwnica2Consts.Objects.KretesObject].transform),
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.SetCameraFollow,Piwnica2Consts.Objects.KretesObject, false)
				        )                
                                });
    }
    
    /// <summary>
    /// Hint for LinaPrawaPiwnica2 that zooms on the linaPrawa collider.
    /// </summary>
    private RootCutscene CreateHint13Cutscene(int id)
    {
        // Same steps as CreateHint1Cutscene. The lina on the other side has its own hint in
        // CreateHint16Cutscene under a different item type.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
                                new Cutscene[]{
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                                        new CutsceneCommand(CutsceneCommandType.EnableHint,AdventureItemType.LinaPrawaPiwnica2)
				    ),
                                    new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[Piwnica2Consts.Colliders.linaPrawa].transform),
                                    new TimeBlocker(2), 
                                    new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                                                             new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                    ),
                                    new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[Piwnica2Consts.Objects.KretesObject].transform),
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.SetCameraFollow,Piwnica2Consts.Objects.KretesObject, false)
				        )                
                                });
    }

    /// <summary>
    /// Hint for BiezniaPiwnica2 with a trailing 0, zooming on the rower0 collider.
    /// </summary>
    private RootCutscene CreateHint14Cutscene(int id)
    {
        // The lowest of the trailing numbers used with BiezniaPiwnica2 in this class. Each hint
        // enables only its own entry, except CreateHint12Cutscene, which enables 1 and 2.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
                                new Cutscene[]{
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                                        new CutsceneCommand(CutsceneCommandType.EnableHint,AdventureItemType.BiezniaPiwnica2,0)
				    ),
                                    new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[Piwnica2Consts.Colliders.rower0].transform),
                                    new TimeBlocker(2), 
                                    new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                                                             new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                    ),
                                    new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[Piwnica2Consts.Objects.KretesObject].transform),
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.SetCameraFollow,Piwnica2Consts.Objects.KretesObject, false)
				        )                
                                });
    }

    /// <summary>
    /// Hint for BiezniaPiwnica2 with a trailing 3, zooming on the miskaRowerColl collider rather
    /// than a rowerN collider.
    /// </summary>
    private RootCutscene CreateHint15Cutscene(int id)
    {
        // Shares the BiezniaPiwnica2 item with three other hints, so changing what a number means
        // on the hint side affects CreateHint10, 12 and 14 as well.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
                                new Cutscene[]{
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                                        new CutsceneCommand(CutsceneCommandType.EnableHint,AdventureItemType.BiezniaPiwnica2,3)
				    ),
                                    new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[Piwnica2Consts.Colliders.miskaRowerColl].transform),
                                    new TimeBlocker(2), 
                                    new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                                                             new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                    ),
                                    new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[Piwnica2Consts.Objects.KretesObject].transform),
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.SetCameraFollow,Piwnica2Consts.Objects.KretesObject, false)
				        )                
                                });
    }

    /// <summary>
    /// Hint for LinaPiwnica2 that zooms on the linaLewa collider.
    /// </summary>
    private RootCutscene CreateHint16Cutscene(int id)
    {
        // The same linaLewa collider transform is also captured by the ScaleToCutScene in
        // CreateKlatkaUseFinishedCutscene. Renaming or removing that key breaks both trees at
        // StartScene.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
                                new Cutscene[]{
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                                        new CutsceneCommand(CutsceneCommandType.EnableHint,AdventureItemType.LinaPiwnica2)
				    ),
                                    new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[Piwnica2Consts.Colliders.linaLewa].transform),
                                    new TimeBlocker(2), 
                                    new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                                                             new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                    ),
                                    new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[Piwnica2Consts.Objects.KretesObject].transform),
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.SetCameraFollow,Piwnica2Consts.Objects.KretesObject, false)
				        )                
                                });
    }

    /// <summary>
    /// Hint for KlatkaPiwnica2 that zooms on the klatkaLinaMix scene object.
    /// </summary>
    private RootCutscene CreateHint17Cutscene(int id)
    {
        // This is the only hint whose first zoom reads SceneObjects instead of Colliders.
        // klatkaLinaMix is also the walk target of the lina, klatka and dziura cutscenes further
        // down.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
                                new Cutscene[]{
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                                        new CutsceneCommand(CutsceneCommandType.EnableHint,AdventureItemType.KlatkaPiwnica2)
				    ),
                                    new CameraZoomCutscene(8, ManagerScript.CurrentScene.SceneObjects[Piwnica2Consts.Objects.klatkaLinaMix].transform),
                                    new TimeBlocker(2), 
                                    new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                                                             new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                    ),
                                    new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[Piwnica2Consts.Objects.KretesObject].transform),
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.SetCameraFollow,Piwnica2Consts.Objects.KretesObject, false)
				        )                
                                });
    }
    #endregion
    #region Cutscene functions
    /// <summary>
    /// Plays one sound, soundId, as a blocking step, with fast forward on while it plays and off at
    /// the closing marker group. StartScene registers it for tutorial1 with PK2.na_dod22, and Testy
    /// replays it.
    /// </summary>
    private RootCutscene CreateTutorialCutscene(int id, int soundId)
    {
        // Unlike the hints, the root is only Blocker and uses the params form of the RootCutscene
        // constructor. SetBreak false comes first. The fast-forward-on command is nested in a
        // BaseGroupCutscene with Default flags rather than a bare command group. The closing group
        // carries FastForwardMarker.
        return new RootCutscene(id, CutsceneFlags.Blocker,
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false)
                                ),
                                new BaseGroupCutscene(CutsceneFlags.Default,
                                                      new Cutscene[]{
                                                          new CutsceneCommandGroup(
                                                              new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                                                          )
                                                      }
                                ),
                                new SoundEventCutscene(soundId, CutsceneFlags.Blocker),
                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                                                         new CutsceneCommand(CutsceneCommandType.EnableFastForward, false))
                               );
    }

    /// <summary>
    /// Builds the opening and closing steps of the intro without its dialogue or walks: teleport of
    /// Kretes to startKretes, a camera FadeIn, the task start steps and a quick save.
    /// </summary>
    private RootCutscene CreateTestCutscene(int id)
    {
        // The root carries DisableQuickSave, yet the tree ends with its own QuickSave group.
        // CreateWstepCutscene has the same pairing, but with QuickSave inside its last group. The
        // marker group holds BounceTaskUI, Verb_E2_WindaTask_Start, footsteps on and fast forward
        // off, in the same order as the end of the intro.
        return new RootCutscene(id, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,  
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.TeleportNPC,AdventureItemType.Kretes,0,Piwnica2Consts.Objects.startKretes),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new CameraFadeCutscene(FadeType.FadeIn),
                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                                                         new CutsceneCommand(CutsceneCommandType.BounceTaskUI),
                                                         new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_WindaTask_Start),
                                                         new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx,AdventureItemType.Kretes, true),
                                                         new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.QuickSave)
                               )
                               );
    }
    
    /// <summary>
    /// The intro that StartScene plays on a fresh entry. Kretes is teleported to startKretes and a
    /// run of five dialogue sounds plays. Camera follow and fade follow are set up, and Kretes
    /// walks to ziarnoTake, wstep0, wstep1 and wstep2 with animated speech at each stop. A blocking
    /// group then plays TakeMiddle1, waits 0.5, starts sfxWpada and runs the skrzynia 2D animation
    /// with the klatkaspada event, followed by sfxUpadek. The closing group starts the task,
    /// restores footsteps and quick saves.
    /// </summary>
    private RootCutscene CreateWstepCutscene(int id)
    {
        // Fast forward is toggled per stretch: a fast-forward-on group opens the speech, and a
        // group flagged FastForwardMarker turns it off before each NPCMoveCutscene, so no walk
        // starts with it on. Footsteps go off in the camera-setup group and come back only in the
        // final group, so any exit added in between leaves them off. Each ActorAnimation given a
        // PK2 id is followed by a KretesSpeechCutscene with the same id. The FadeIn comes after
        // the first walk, not at the start.
        return new RootCutscene(id, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,  
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.TeleportNPC,AdventureItemType.Kretes,0,Piwnica2Consts.Objects.startKretes),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
                                new TimeBlocker(0.5f),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),

                                new SoundEventCutscene(PK2.na_pk030, CutsceneFlags.Blocker),
                                
                                new SoundEventCutscene(PK2.ml_pk031, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),

                                new SoundEventCutscene(PK2.kr_pk032, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),

                                new SoundEventCutscene(PK2.ml_pk033, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
                                
                                new SoundEventCutscene(PK2.kr_pk034, CutsceneFlags.Blocker),
                                
                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                                                         new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                                                         new CutsceneCommand(CutsceneCommandType.SetCameraFollow,WysypiskoConsts.Objects.KretesObject,true),
                                                         new CutsceneCommand(CutsceneCommandType.EnableFadeFollow,AdventureItemType.Kretes),
                                                         new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx,AdventureItemType.Kretes, false)),
                                                         
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.ziarnoTake,Piwnica2Consts.Objects.wstep0Look)
                                ),

                                new CameraFadeCutscene(FadeType.FadeIn),

                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),

                                new ActorAnimation(CutsceneFlags.DontRepeat,
                                    PK2.kr_pk035, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1)),
                                

                                
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk035,CutsceneFlags.Blocker),
                                       
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
                                
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.wstep0,Piwnica2Consts.Objects.wstep0Look)),
                                
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
                                
                                new ActorAnimation(CutsceneFlags.DontRepeat,PK2.kr_pk036,
                                                   new AnimationClipInfo(AdventureItemType.Kretes,
                                                                         KretesAnimations.Konspira)),
                                
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk036,CutsceneFlags.Blocker),
                                
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
                                
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.wstep1,Piwnica2Consts.Objects.wstep1Look)),
                                
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
                                
                                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,PK2.kr_pk037,
                                                   new AnimationClipInfo(AdventureItemType.Kretes,
                                                                         KretesAnimations.LookDown)),

                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk037,CutsceneFlags.Blocker),

                                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,PK2.kr_pk038,
                                                   new AnimationClipInfo(AdventureItemType.Kretes,
                                                                         KretesAnimations.Nuda1)),

                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk038,CutsceneFlags.Blocker),

                                new SoundEventCutscene(PK2.na_tutd01a, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
                                new SoundEventCutscene(PK2.na_tutd01b, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),

                                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,PK2.kr_pk039,
                                                   new AnimationClipInfo(AdventureItemType.Kretes,
                                                                         KretesAnimations.LookDown)),

                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk039,CutsceneFlags.Blocker),

                                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,PK2.kr_pk040,
                                                   new AnimationClipInfo(AdventureItemType.Kretes,
                                                                         KretesAnimations.Nuda3)),
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk040,CutsceneFlags.Blocker),
                                
                                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,PK2.kr_pk041,
                                                   new AnimationClipInfo(AdventureItemType.Kretes,
                                                                         KretesAnimations.LookDown)),
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk041,CutsceneFlags.Blocker),
                                
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
                                
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.wstep2,Piwnica2Consts.Objects.wstep2Look)),
                                
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
                                
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk042,CutsceneFlags.Blocker),
                                

                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
                                
                                new BaseGroupCutscene(CutsceneFlags.Blocker,
                                                      new ActorAnimation(CutsceneFlags.DontRepeat,
                                                                         new AnimationClipInfo(AdventureItemType.Kretes,
                                                                                               KretesAnimations.TakeMiddle1)),
                                                      new TimeBlocker(0.5f),
                                                      new SoundEventCutscene(PK2.sfxWpada,CutsceneFlags.Default),
                                                      new PlayAnimation2DCutScene(0,Piwnica2Consts.Animations.skrzynia,
                                                                                  AnimationEvents.PK2.scena.klatkaspada,
                                                                                  CutsceneFlags.Blocker)),
                                                      

                                new SoundEventCutscene(PK2.sfxUpadek,CutsceneFlags.Blocker),

                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
                                
                                

                                new ActorAnimation(CutsceneFlags.DontRepeat,PK2.kr_pk043,
                                                   new AnimationClipInfo(AdventureItemType.Kretes,
                                                                          KretesAnimations.LookDown)),
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk043,CutsceneFlags.Blocker),

                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                                                         new CutsceneCommand(CutsceneCommandType.BounceTaskUI),
                                                         new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_WindaTask_Start),
                                                         new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx,AdventureItemType.Kretes, true),
                                                         new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                                                         new CutsceneCommand(CutsceneCommandType.QuickSave))
                               );
    }
    
    /// <summary>
    /// Short reaction with no speech. Kretes is walked to his own KretesObject with MainCamera as
    /// the look target, then plays Bad2.
    /// </summary>
    private RootCutscene CreateKretesNoCanDoCutscene(int id)
    {
        // Turns fast forward off but never on. It does not touch SetBreak or footsteps, so those
        // stay as the caller left them, and the tree has no QuickSave group.
        return new RootCutscene(id, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.KretesObject,Piwnica2Consts.Objects.MainCamera)
                                ),
                                new ActorAnimation(CutsceneFlags.DontRepeat,
                                                   new AnimationClipInfo(AdventureItemType.Kretes,
                                                                         KretesAnimations.Bad2))
                                
                               );
    }
    
    /// <summary>
    /// Pickup of MiskaPiwnica2. A ConditionalGroupCutscene is given ZiarnoPiwnica2,
    /// AbortConditionMode.AbortOnFalse and AdventureState.ItemTaken, and holds na_pk048, kr_pk049,
    /// na_pk050 and kr_pk051 with its own fast-forward on/off pair. CreateZiarnoTakeCutscene passes
    /// MiskaPiwnica2 to an identical group, so these lines are tied to whichever of the two pickups
    /// finds the other item in ItemTaken.
    /// </summary>
    private RootCutscene CreateMiskaTakeCutscene(int id)
    {
        // SetBreak true covers only the walk to miskaTake. SetBreak false and footsteps off follow
        // on arrival. Inside the Blocker group, TakeGround is followed by a 0.8 TimeBlocker, then
        // a command group whose first argument is null, holding Verb_MiskaPiwnica2Take before
        // UpdateItemUI. Kretes then turns to MainCamera, says kr_pk046 and reaches the
        // conditional. Footsteps come back before the final QuickSave, which is the last step.
        return new RootCutscene(id, CutsceneFlags.Blocker,
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.miskaTake,Piwnica2Consts.Objects.miskaTakeLook)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)
                                ),
                                new BaseGroupCutscene(CutsceneFlags.Blocker,
                                    new ActorAnimation(CutsceneFlags.DontRepeat,
                                                       new AnimationClipInfo(AdventureItemType.Kretes,
                                                                             KretesAnimations.TakeGround)),
                                    new TimeBlocker(0.8f),
                                    new CutsceneCommandGroup(null,
                                                            new CutsceneCommand(CutsceneCommandType.TriggerEvent,AdventureTrigger.Verb_MiskaPiwnica2Take),
                                                            new CutsceneCommand(CutsceneCommandType.UpdateItemUI,AdventureItemType.MiskaPiwnica2))
                                ),
                                 
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.KretesObject,Piwnica2Consts.Objects.MainCamera)
                                ),


                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                                ),
                                
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk046,CutsceneFlags.Blocker),
                                
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                
                                new ConditionalGroupCutscene(
                                    1, 
                                    CutsceneFlags.Blocker,
                                    AdventureItemType.ZiarnoPiwnica2,
                                    AbortConditionMode.AbortOnFalse,
                                    AdventureState.ItemTaken,
                                    new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),

                                    new SoundEventCutscene(PK2.na_pk048, CutsceneFlags.Blocker), 

                                    CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk049,CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
                                    
                                    new SoundEventCutscene(PK2.na_pk050, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
                                    
                                    CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk051,CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
                                    new CutsceneCommandGroup(
                                        CutsceneFlags.FastForwardMarker,
                                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
				    )
				),
                                
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.QuickSave)
                                )
                               );
    }



    /// <summary>
    /// Pickup of ZiarnoPiwnica2, built like CreateMiskaTakeCutscene. It walks to ziarnoTake
    /// instead, waits 0.7 instead of 0.8 before the event, speaks kr_pk047, and gates the shared
    /// na_pk048 to kr_pk051 dialogue on MiskaPiwnica2 being ItemTaken.
    /// </summary>
    private RootCutscene CreateZiarnoTakeCutscene(int id)
    {
        // The fast-forward-on group before kr_pk047 is itself flagged FastForwardMarker, where the
        // miska version uses a plain group. The TimeBlocker sits between TakeGround and the
        // command group inside one Blocker group. Verb_ZiarnoPiwnica2Take and UpdateItemUI are
        // therefore issued after that wait rather than together with the animation, and changing
        // 0.7 moves that moment.
        return new RootCutscene(id, CutsceneFlags.Blocker,
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.ziarnoTake,Piwnica2Consts.Objects.ziarnoTakeLook)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)
                                ),
                                new BaseGroupCutscene(CutsceneFlags.Blocker,
                                    new ActorAnimation(CutsceneFlags.DontRepeat,
                                                       new AnimationClipInfo(AdventureItemType.Kretes,
                                                                             KretesAnimations.TakeGround)),
                                    new TimeBlocker(0.7f),
                                    new CutsceneCommandGroup(null,
                                                             new CutsceneCommand(CutsceneCommandType.TriggerEvent,AdventureTrigger.Verb_ZiarnoPiwnica2Take),
                                                             new CutsceneCommand(CutsceneCommandType.UpdateItemUI,AdventureItemType.ZiarnoPiwnica2))
                                ),
                                 
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.KretesObject,Piwnica2Consts.Objects.MainCamera)
                                ),

                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                                ),
                                
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk047,CutsceneFlags.Blocker),
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                
                                new ConditionalGroupCutscene(
                                    1, 
                                    CutsceneFlags.Blocker,
                                    AdventureItemType.MiskaPiwnica2,
                                    AbortConditionMode.AbortOnFalse,
                                    AdventureState.ItemTaken,
                                    new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
                                    
                                    new SoundEventCutscene(PK2.na_pk048, CutsceneFlags.Blocker),
                                    
                                    CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk049,CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
                                    
                                    new SoundEventCutscene(PK2.na_pk050, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
                                    
                                    CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk051,CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
                                    new CutsceneCommandGroup(
                                        CutsceneFlags.FastForwardMarker,
                                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                    )
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.QuickSave)
                               )
                               );
    }

    /// <summary>
    /// Pickup of Lancuch1Piwnica2 at lancuchyTake with TakeUp and a 0.5 wait before the event and
    /// UI update. When Lancuch2Piwnica2 is in AdventureState.ItemReady, a conditional group turns
    /// Kretes to MainCamera again and plays kr_pk067.
    /// </summary>
    private RootCutscene CreateLancuch1TakeCutscene(int id)
    {
        // Both chain pickups share lancuchyTake, lancuchyTakeLook and kr_pk067. Unlike the miska
        // and ziarno pair, they check ItemReady rather than ItemTaken. After kr_pk065 the
        // fast-forward-off group has no FastForwardMarker flag, while the one inside the
        // conditional does. kr_pk067 uses the KretesSpeechCutscene overload that takes no flags.
        return new RootCutscene(id, CutsceneFlags.Blocker,
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.lancuchyTake,Piwnica2Consts.Objects.lancuchyTakeLook)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)
                                ),
                                new BaseGroupCutscene(CutsceneFlags.Blocker,
                                    new ActorAnimation(CutsceneFlags.DontRepeat,
                                                       new AnimationClipInfo(AdventureItemType.Kretes,
                                                                             KretesAnimations.TakeUp)),
                                    new TimeBlocker(0.5f),
                                    new CutsceneCommandGroup(null,
                                                             new CutsceneCommand(CutsceneCommandType.TriggerEvent,AdventureTrigger.Verb_Lancuch1Piwnica2Take),
                                                             new CutsceneCommand(CutsceneCommandType.UpdateItemUI,AdventureItemType.Lancuch1Piwnica2))
                                ),
                                 
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.KretesObject,Piwnica2Consts.Objects.MainCamera)),

                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                                ),
                                
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk065,CutsceneFlags.Blocker),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                
                                new ConditionalGroupCutscene(
                                    1, 
                                    CutsceneFlags.Blocker,
                                    AdventureItemType.Lancuch2Piwnica2,
                                    AbortConditionMode.AbortOnFalse,
                                    AdventureState.ItemReady,
                                    new NPCMoveCutscene(AdventureItemType.Kretes,
                                                        new NPCWalkInfo(Piwnica2Consts.Objects.KretesObject,Piwnica2Consts.Objects.MainCamera)),
                                    new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
                                    
                                    CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk067),
                                    
                                    new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                    )
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.QuickSave)
                               )
                               );
    }
    
    /// <summary>
    /// Pickup of Lancuch2Piwnica2. Kretes says kr_pk066 through a SoundEventCutscene with a Talk
    /// ActorAnimation, and the TakeUp pickup follows inside a nested Blocker group. The same
    /// ItemReady check, this time on Lancuch1Piwnica2, can add kr_pk067.
    /// </summary>
    private RootCutscene CreateLancuch2TakeCutscene(int id)
    {
        // Inside the outer Blocker group, the sound and Talk animation use Default flags, then a
        // 0.9 TimeBlocker comes before the nested group, whose own 0.5 wait precedes
        // Verb_Lancuch2Piwnica2Take and UpdateItemUI. Unlike the other pickups, Kretes does not
        // walk back to KretesObject before the conditional, and no fast-forward-on group surrounds
        // kr_pk066. The group after the pickup only switches fast forward off.
        return new RootCutscene(id, CutsceneFlags.Blocker,
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.lancuchyTake,Piwnica2Consts.Objects.lancuchyTakeLook)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)
                                ),
                                new BaseGroupCutscene(CutsceneFlags.Blocker,

                                new SoundEventCutscene(PK2.kr_pk066,CutsceneFlags.Default),
                                new ActorAnimation(CutsceneFlags.Default,
                                                       PK2.kr_pk066,
                                                       new AnimationClipInfo(AdventureItemType.Kretes,
                                                                             KretesAnimations.Talk)),
				new TimeBlocker(0.9f),
                                    new BaseGroupCutscene(CutsceneFlags.Blocker,
                                    new ActorAnimation(CutsceneFlags.DontRepeat,
                                                       new AnimationClipInfo(AdventureItemType.Kretes,
                                                                             KretesAnimations.TakeUp)),
                                    new TimeBlocker(0.5f),
                                    new CutsceneCommandGroup(null,
                                                             new CutsceneCommand(CutsceneCommandType.TriggerEvent,AdventureTrigger.Verb_Lancuch2Piwnica2Take),
                                                             new CutsceneCommand(CutsceneCommandType.UpdateItemUI,AdventureItemType.Lancuch2Piwnica2)))
                                ),
                                 
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),

                                new ConditionalGroupCutscene(
                                    1, 
                                    CutsceneFlags.Blocker,
                                    AdventureItemType.Lancuch1Piwnica2,
                                    AbortConditionMode.AbortOnFalse,
                                    AdventureState.ItemReady,
                                    new NPCMoveCutscene(AdventureItemType.Kretes,
                                                        new NPCWalkInfo(Piwnica2Consts.Objects.KretesObject,Piwnica2Consts.Objects.MainCamera)),
                                    new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
                                    
                                    CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk067),
                                    
                                    new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                    )
                                ),
                                
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.QuickSave)
                               )
                               );
    }
    
    /// <summary>
    /// Combines the two chains. Verb_LancuchyPiwnica2Mix fires in the first group, before any walk
    /// or animation. Kretes then turns to MainCamera and plays TakeMiddle1, and
    /// CommitAdventoryItemUse is issued for Lancuch1Piwnica2 alone, followed by kr_pk068 and a
    /// quick save.
    /// </summary>
    private RootCutscene CreateLancuchyMixCutscene(int id)
    {
        // Mix cutscenes start where Kretes stands. There is no SetBreak true phase and no walk to
        // a spot, so SetBreak false is set up front. Footsteps are not toggled anywhere in this
        // tree. The event is issued before the commit step, and that order is kept in both
        // inventory mixes here.
        return new RootCutscene(id, CutsceneFlags.Blocker,
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                                    new CutsceneCommand(CutsceneCommandType.TriggerEvent,AdventureTrigger.Verb_LancuchyPiwnica2Mix)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.KretesObject,Piwnica2Consts.Objects.MainCamera)),

                                new ActorAnimation(CutsceneFlags.DontRepeat,
                                                    PK2.kr_pk052,
                                                    new AnimationClipInfo(AdventureItemType.Kretes,
                                                                          KretesAnimations.TakeMiddle1)),

                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.CommitAdventoryItemUse,AdventureItemType.Lancuch1Piwnica2)),

                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk068,CutsceneFlags.Blocker),
                                
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.QuickSave)
                               )
                               );
    }



    /// <summary>
    /// Same layout as CreateLancuchyMixCutscene for the miska and ziarno pair:
    /// Verb_MiskaZiarnoPiwnica2Mix first, then TakeMiddle1, CommitAdventoryItemUse on
    /// MiskaPiwnica2, speech kr_pk052 and a quick save.
    /// </summary>
    private RootCutscene CreateZiarnoMiskaMixCutscene(int id)
    {
        // Only MiskaPiwnica2 is committed. The later nora, chomik and rower cutscenes keep
        // referring to the MiskaPiwnica2 item type in their RemoveItemUI and UpdateItemUI
        // commands. The animation and the speech both use PK2.kr_pk052.
        return new RootCutscene(id, CutsceneFlags.Blocker,
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                                    new CutsceneCommand(CutsceneCommandType.TriggerEvent,AdventureTrigger.Verb_MiskaZiarnoPiwnica2Mix)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.KretesObject,Piwnica2Consts.Objects.MainCamera)),

                                new ActorAnimation(CutsceneFlags.DontRepeat,
                                                    PK2.kr_pk052,
                                                    new AnimationClipInfo(AdventureItemType.Kretes,
                                                                          KretesAnimations.TakeMiddle1)),

                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.CommitAdventoryItemUse,AdventureItemType.MiskaPiwnica2)),

                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk052,CutsceneFlags.Blocker),
                                
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.QuickSave)
                               )
                               );
    }
    
    /// <summary>
    /// Places the mixed miska at the nora and runs the chomik sequence. Kretes does TakeGround at
    /// miskaZiarnoUse, the item is removed from the UI with Verb_MiskaNoraPiwnica2Mix, and Konspira
    /// plays with kr_pk053. Kretes then steps to dodatkiUse, and three 2D clips play on
    /// chomikFirst. The tree ends by starting the looping sfxDiselJeLoop and firing
    /// Verb_ChomikPiwnica2Ready.
    /// </summary>
    private RootCutscene CreateMiskaNoraMixCutscene(int id)
    {
        // The three PlayAnimation2DCutScene steps take indices 0, 1 and 2 with the chomik_idzie,
        // chomik_schyla and chomik_je events, each flagged Blocker. sfxDiselJeLoop is started with
        // PlaySound here and stopped by the StopSound in CreateChomikTakeCutscene, so the two
        // cutscenes share that sound. The walk to dodatkiUse passes an extra 1 to NPCWalkInfo.
        // Fast forward is turned off inside the removal group, before the marker group turns it on
        // for the speech.
        return new RootCutscene(id, CutsceneFlags.Blocker,
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.miskaZiarnoUse,Piwnica2Consts.Objects.miskaZiarnoUseLook)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)
                                ),
                                new BaseGroupCutscene(CutsceneFlags.Blocker,
                                    new ActorAnimation(CutsceneFlags.DontRepeat,
                                                       new AnimationClipInfo(AdventureItemType.Kretes,
                                                                             KretesAnimations.TakeGround)),
                                    new TimeBlocker(0.7f),
                                    new CutsceneCommandGroup(
                                                             new CutsceneCommand(CutsceneCommandType.RemoveItemUI,AdventureItemType.MiskaPiwnica2),
                                                             new CutsceneCommand(CutsceneCommandType.TriggerEvent,AdventureTrigger.Verb_MiskaNoraPiwnica2Mix),
                                                             new CutsceneCommand(CutsceneCommandType.EnableFastForward, false))
                                ),
                                
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
                                
                                new ActorAnimation(CutsceneFlags.DontRepeat,
                                                            PK2.kr_pk053,
                                                            new AnimationClipInfo(AdventureItemType.Kretes,
                                                                                  KretesAnimations.Konspira)),
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk053,CutsceneFlags.Blocker),
                                
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.dodatkiUse,Piwnica2Consts.Objects.miskaZiarnoUseLook, 1)),
                                
                                new PlayAnimation2DCutScene(0,Piwnica2Consts.Animations.chomikFirst,
                                                                  AnimationEvents.PK2.scena.chomik_idzie,
                                                                                  CutsceneFlags.Blocker),
                                new PlayAnimation2DCutScene(1,Piwnica2Consts.Animations.chomikFirst,
                                                                           AnimationEvents.PK2.scena.chomik_schyla,
                                                                           CutsceneFlags.Blocker),

                                new PlayAnimation2DCutScene(2,Piwnica2Consts.Animations.chomikFirst,
                                                                  AnimationEvents.PK2.scena.chomik_je,
                                                                  CutsceneFlags.Blocker),

                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.PlaySound, PK2.sfxDiselJeLoop),
                                    new CutsceneCommand(CutsceneCommandType.TriggerEvent,AdventureTrigger.Verb_ChomikPiwnica2Ready),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true)),
                                
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.QuickSave))
                               );
    }

    /// <summary>
    /// Reaction registered for nora_przed_chomikiem_use. Kretes walks to miskaZiarnoUse facing
    /// MainCamera, plays Bad1 and speaks kr_dod30, then footsteps are restored. No event, item
    /// change or quick save is issued.
    /// </summary>
    private RootCutscene CreateNoraUseCutscene(int id)
    {
        // Footsteps go off right after the walk and back on in the closing marker group, together
        // with fast forward off. This is the same bracketing the pickup cutscenes use, even though
        // nothing is picked up here.
        return new RootCutscene(id, CutsceneFlags.Blocker,
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.miskaZiarnoUse,Piwnica2Consts.Objects.MainCamera)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)
                                ),
                                
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
                                
                                new ActorAnimation(CutsceneFlags.DontRepeat,
                                                            PK2.kr_pk053,
                                                            new AnimationClipInfo(AdventureItemType.Kretes,
                                                                                  KretesAnimations.Bad1)),
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_dod30,CutsceneFlags.Blocker),
                                
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true))
                               );
    }
    
    /// <summary>
    /// Pickup of ChomikPiwnica2 at miskaZiarnoUse. It stops the sfxDiselJeLoop started by
    /// CreateMiskaNoraMixCutscene, fires Verb_ChomikPiwnica2Take, and refreshes the item UI for
    /// both ChomikPiwnica2 and MiskaPiwnica2, then says kr_pk055 and quick saves.
    /// </summary>
    private RootCutscene CreateChomikTakeCutscene(int id)
    {
        // StopSound sits in the same group as the event and both UpdateItemUI calls, after
        // TakeGround and the 0.7 TimeBlocker. The loop therefore ends with the pickup, not when
        // the walk starts. The second UpdateItemUI, for MiskaPiwnica2, is the only place this tree
        // refreshes the miska entry.
        return new RootCutscene(id, CutsceneFlags.Blocker,
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.miskaZiarnoUse,Piwnica2Consts.Objects.miskaZiarnoUseLook)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)
                                ),
                                new BaseGroupCutscene(CutsceneFlags.Blocker,
                                    new ActorAnimation(CutsceneFlags.DontRepeat,
                                                       new AnimationClipInfo(AdventureItemType.Kretes,
                                                                             KretesAnimations.TakeGround)),
                                    new TimeBlocker(0.7f),
                                    new CutsceneCommandGroup(
                                                             new CutsceneCommand(CutsceneCommandType.StopSound,PK2.sfxDiselJeLoop),
                                                             new CutsceneCommand(CutsceneCommandType.TriggerEvent,AdventureTrigger.Verb_ChomikPiwnica2Take),
                                                             new CutsceneCommand(CutsceneCommandType.UpdateItemUI,AdventureItemType.ChomikPiwnica2),
                                                             new CutsceneCommand(CutsceneCommandType.UpdateItemUI,AdventureItemType.MiskaPiwnica2))
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.KretesObject,Piwnica2Consts.Objects.MainCamera)
                                ),

                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                                ),
                                
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk055,CutsceneFlags.Blocker),
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.QuickSave)
                               )
                               );
    }
    
    /// <summary>
    /// Pickup of SzpulaPiwnica2 at szpulaTake with TakeUp, Verb_SzpulaPiwnica2Take and
    /// UpdateItemUI, then kr_pk070 and a quick save.
    /// </summary>
    private RootCutscene CreateSzpulaTakeCutscene(int id)
    {
        // Standard pickup pattern. SetBreak true covers only the walk, and SetBreak false with
        // footsteps off follows on arrival. The event and UI update come after a TimeBlocker
        // inside the Blocker group, and Kretes then turns back to MainCamera. The speech runs
        // between a fast-forward-on group and a marker group that turns fast forward off and
        // footsteps on. QuickSave is last.
        return new RootCutscene(id, CutsceneFlags.Blocker,
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.szpulaTake,Piwnica2Consts.Objects.szpulaTakeLook)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)
                                ),
                                new BaseGroupCutscene(CutsceneFlags.Blocker,
                                    new ActorAnimation(CutsceneFlags.DontRepeat,
                                                       new AnimationClipInfo(AdventureItemType.Kretes,
                                                                             KretesAnimations.TakeUp)),
                                    new TimeBlocker(0.5f),
                                    new CutsceneCommandGroup(
                                                             new CutsceneCommand(CutsceneCommandType.TriggerEvent,AdventureTrigger.Verb_SzpulaPiwnica2Take),
                                                             new CutsceneCommand(CutsceneCommandType.UpdateItemUI,AdventureItemType.SzpulaPiwnica2))
                                ),
                                
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.KretesObject,Piwnica2Consts.Objects.MainCamera)
                                ),

                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                                ),
                                
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk070,CutsceneFlags.Blocker),
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.QuickSave)
                               )
                               );
    }
    
     /// <summary>
     /// Pickup of KlatkaPiwnica2 at klatkaTake using TakeMiddle2, with a 0.5 wait before the event
     /// and UI update, then kr_pk075.
     /// </summary>
     private RootCutscene CreateKlatkaTakeCutscene(int id)
    {
        // Same pattern as CreateSzpulaTakeCutscene. The klatkaTake spot and klatkaTakeLook are
        // also the walk target of CreateTorturyCutscene, so moving them affects both cutscenes.
        return new RootCutscene(id, CutsceneFlags.Blocker,
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.klatkaTake,Piwnica2Consts.Objects.klatkaTakeLook)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)
                                ),
                                new BaseGroupCutscene(CutsceneFlags.Blocker,
                                    new ActorAnimation(CutsceneFlags.DontRepeat,
                                                       new AnimationClipInfo(AdventureItemType.Kretes,
                                                                             KretesAnimations.TakeMiddle2)),
                                    new TimeBlocker(0.5f),
                                    new CutsceneCommandGroup(
                                                             new CutsceneCommand(CutsceneCommandType.TriggerEvent,AdventureTrigger.Verb_KlatkaPiwnica2Take),
                                                             new CutsceneCommand(CutsceneCommandType.UpdateItemUI,AdventureItemType.KlatkaPiwnica2))
                                ),
                                
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.KretesObject,Piwnica2Consts.Objects.MainCamera)
                                ),

                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                                ),
                                
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk075,CutsceneFlags.Blocker),
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.QuickSave)
                               )
                               );
    }
    
        /// <summary>
        /// Uses SzpulaPiwnica2 on the rower at rowerSzpulaMix. UseUp plays, then RemoveItemUI for
        /// the szpula and Verb_RowerSzpulaPiwnica2Mix, then speech kr_pk071 and a quick save.
        /// </summary>
        private RootCutscene CreateRowerSzpulaMixCutscene(int id)
    {
        // The rower mixes follow the pickup pattern but call RemoveItemUI instead of UpdateItemUI,
        // ahead of the TriggerEvent in the same group. The rowerSzpulaMix spot is also used by
        // CreateKolowrotUseCutscene, CreateLinaPrawaUseCutscene and
        // CreateLinaPrawaDontUseCutscene, and is the dest passed for rudolf_use in StartScene.
        return new RootCutscene(id, CutsceneFlags.Blocker,
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.rowerSzpulaMix,Piwnica2Consts.Objects.rowerSzpulaMixLook)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)
                                ),
                                new BaseGroupCutscene(CutsceneFlags.Blocker,
                                    new ActorAnimation(CutsceneFlags.DontRepeat,
                                                       new AnimationClipInfo(AdventureItemType.Kretes,
                                                                             KretesAnimations.UseUp)),
                                    new TimeBlocker(0.5f),
                                    new CutsceneCommandGroup(
                                                             new CutsceneCommand(CutsceneCommandType.RemoveItemUI,AdventureItemType.SzpulaPiwnica2),
                                                             new CutsceneCommand(CutsceneCommandType.TriggerEvent,AdventureTrigger.Verb_RowerSzpulaPiwnica2Mix))
                                ),
                                
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.KretesObject,Piwnica2Consts.Objects.MainCamera)
                                ),

                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                                ),
                                
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk071,CutsceneFlags.Blocker),
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.QuickSave)
                               )
                               );
    }


    /// <summary>
    /// Uses the chains on the rower at rowerLancuchyMix with UseMiddle. RemoveItemUI names
    /// Lancuch1Piwnica2, the item CreateLancuchyMixCutscene committed, followed by
    /// Verb_RowerLancuchyPiwnica2Mix and kr_pk069.
    /// </summary>
    private RootCutscene CreateRowerLancuchyMixCutscene(int id)
    {
        // rowerLancuchyMix is also the walk target of CreateRowerUseCutscene, and the look target
        // of the three winda cutscenes that step Kretes out to klatkaLinaMixLook.
        return new RootCutscene(id, CutsceneFlags.Blocker,
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.rowerLancuchyMix,Piwnica2Consts.Objects.rowerLancuchyMixLook)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)
                                ),
                                new BaseGroupCutscene(CutsceneFlags.Blocker,
                                    new ActorAnimation(CutsceneFlags.DontRepeat,
                                                       new AnimationClipInfo(AdventureItemType.Kretes,
                                                                             KretesAnimations.UseMiddle)),
                                    new TimeBlocker(0.5f),
                                    new CutsceneCommandGroup(
                                                             new CutsceneCommand(CutsceneCommandType.RemoveItemUI,AdventureItemType.Lancuch1Piwnica2),
                                                             new CutsceneCommand(CutsceneCommandType.TriggerEvent,AdventureTrigger.Verb_RowerLancuchyPiwnica2Mix))
                                ),
                                
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.KretesObject,Piwnica2Consts.Objects.MainCamera)
                                ),

                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                                ),
                                
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk069,CutsceneFlags.Blocker),
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.QuickSave)
                               )
                               );
    }
    
    /// <summary>
    /// Puts ChomikPiwnica2 on the rower at rowerChomikMix. UseUp plays, then RemoveItemUI for the
    /// chomik, Verb_RowerChomikPiwnica2Mix, speech kr_pk059 and a quick save.
    /// </summary>
    private RootCutscene CreateRowerChomikMixCutscene(int id)
    {
        // Shares the rowerChomikMix spot and look point with CreateBiezniaUseCutscene. The item
        // leaves the UI before the event fires, in the same group after the 0.5 wait.
        return new RootCutscene(id, CutsceneFlags.Blocker,
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.rowerChomikMix,Piwnica2Consts.Objects.rowerChomikMixLook)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)
                                ),
                                new BaseGroupCutscene(CutsceneFlags.Blocker,
                                    new ActorAnimation(CutsceneFlags.DontRepeat,
                                                       new AnimationClipInfo(AdventureItemType.Kretes,
                                                                             KretesAnimations.UseUp)),
                                    new TimeBlocker(0.5f),
                                    new CutsceneCommandGroup(
                                                             new CutsceneCommand(CutsceneCommandType.RemoveItemUI,AdventureItemType.ChomikPiwnica2),
                                                             new CutsceneCommand(CutsceneCommandType.TriggerEvent,AdventureTrigger.Verb_RowerChomikPiwnica2Mix))
                                ),
                                
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.KretesObject,Piwnica2Consts.Objects.MainCamera)
                                ),

                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                                ),
                                
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk059,CutsceneFlags.Blocker),
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.QuickSave)
                               )
                               );
    }
    
    /// <summary>
    /// Plain spoken reaction for bieznia_use. Kretes walks to rowerChomikMix and says kr_pk058. No
    /// event, item change, footstep change or quick save is issued.
    /// </summary>
    private RootCutscene CreateBiezniaUseCutscene(int id)
    {
        // SetBreak false and fast forward on share one group right after the walk, so the speech
        // starts with fast forward already on, and the closing marker group turns it off.
        // CreateKolowrotUseCutscene and CreateRowerUseCutscene build the same tree with another
        // spot and line.
        return new RootCutscene(id, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,

                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.rowerChomikMix,Piwnica2Consts.Objects.rowerChomikMixLook)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                                ),
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk058,CutsceneFlags.Blocker),
                                
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                )               
                               );
    }
    
    /// <summary>
    /// Spoken reaction for kolowrot_use at the rowerSzpulaMix spot, saying kr_pk064.
    /// </summary>
    private RootCutscene CreateKolowrotUseCutscene(int id)
    {
        // This tree never turns footsteps off, so unlike the pickups it has nothing to restore at
        // the end. The root carries DisableQuickSave and there is no QuickSave group.
        return new RootCutscene(id, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,

                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.rowerSzpulaMix,Piwnica2Consts.Objects.rowerSzpulaMixLook)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                                ),
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk064,CutsceneFlags.Blocker),
                                
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                )               
                               );
    }

        /// <summary>
        /// Spoken reaction for rower_use at the rowerLancuchyMix spot, saying kr_pk056.
        /// </summary>
        private RootCutscene CreateRowerUseCutscene(int id)
    {
        // Identical in structure to CreateBiezniaUseCutscene and CreateKolowrotUseCutscene. Only
        // the walk spot, its look point and the speech id differ.
        return new RootCutscene(id, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,

                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.rowerLancuchyMix,Piwnica2Consts.Objects.rowerLancuchyMixLook)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                                ),
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk056,CutsceneFlags.Blocker),
                                
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                )               
                               );
    }
    
    /// <summary>
    /// Puts the mixed MiskaPiwnica2 on the rower at rowerMiskaMix. TakeGround plays, then
    /// RemoveItemUI for the miska, Verb_RowerMiskaPiwnica2Mix, kr_pk060 and a quick save.
    /// </summary>
    private RootCutscene CreateRowerMiskaMixCutscene(int id)
    {
        // This is the rower mix that uses TakeGround, where the others use UseUp or UseMiddle. The
        // 0.5 TimeBlocker still precedes the removal and the event inside the Blocker group.
        return new RootCutscene(id, CutsceneFlags.Blocker,
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.rowerMiskaMix,Piwnica2Consts.Objects.rowerMiskaMixLook)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)
                                ),
                                new BaseGroupCutscene(CutsceneFlags.Blocker,
                                    new ActorAnimation(CutsceneFlags.DontRepeat,
                                                       new AnimationClipInfo(AdventureItemType.Kretes,
                                                                             KretesAnimations.TakeGround)),
                                    new TimeBlocker(0.5f),
                                    new CutsceneCommandGroup(
                                                             new CutsceneCommand(CutsceneCommandType.RemoveItemUI,AdventureItemType.MiskaPiwnica2),
                                                             new CutsceneCommand(CutsceneCommandType.TriggerEvent,AdventureTrigger.Verb_RowerMiskaPiwnica2Mix))
                                ),
                                
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.KretesObject,Piwnica2Consts.Objects.MainCamera)
                                ),

                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                                ),
                                
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk060,CutsceneFlags.Blocker),
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.QuickSave)
                               )
                               );
    }
    
    
    
    /// <summary>
    /// Parameterized spoken reaction. Kretes walks to dest facing look, then plays Gada2 with sound
    /// and speaks the same sound. StartScene registers it for karabin_use, rudolf_use, spodek_use
    /// and zloto_use, each with MainCamera as look.
    /// </summary>
    private RootCutscene CreateOtherItemCutscene(int id, int dest, int look, int sound)
    {
        // dest and look go straight into NPCWalkInfo. sound is used for both the ActorAnimation
        // and the KretesSpeechCutscene, so one wrong id affects both. The opening group sets only
        // SetBreak true, with no fast-forward-off before the walk. The fast-forward on/off pair
        // brackets the speech, and there is no footstep change or quick save.
        return new RootCutscene(id, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,

                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(dest,look)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                                ),
                                
                                new ActorAnimation(CutsceneFlags.DontRepeat,
                                                            sound,
                                                            new AnimationClipInfo(AdventureItemType.Kretes,
                                                                                  KretesAnimations.Gada2)),
                                
                                CutsceneHelpers.KretesSpeechCutscene(sound,CutsceneFlags.Blocker),
                                
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                )            
                               );
    }

    
        /// <summary>
        /// Registered under rower_lina_prawa_mix. At rowerSzpulaMix Kretes plays UseUp and fires
        /// Verb_LinaPrawaPiwnica2Use, then turns to MainCamera, says kr_pk072 and quick saves.
        /// </summary>
        private RootCutscene CreateLinaPrawaUseCutscene(int id)
    {
        // Follows the rower-mix pattern but issues no RemoveItemUI or UpdateItemUI; the command
        // group after the 0.5 wait holds only the TriggerEvent.
        return new RootCutscene(id, CutsceneFlags.Blocker,
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.rowerSzpulaMix,Piwnica2Consts.Objects.rowerSzpulaMixLook)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)
                                ),
                                new BaseGroupCutscene(CutsceneFlags.Blocker,
                                    new ActorAnimation(CutsceneFlags.DontRepeat,
                                                       new AnimationClipInfo(AdventureItemType.Kretes,
                                                                             KretesAnimations.UseUp)),
                                    new TimeBlocker(0.5f),
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.TriggerEvent,AdventureTrigger.Verb_LinaPrawaPiwnica2Use))
                                ),
                                
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.KretesObject,Piwnica2Consts.Objects.MainCamera)
                                ),

                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                                ),
                                
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk072,CutsceneFlags.Blocker),
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.QuickSave)
                               )                    
                               );
    }
    
    /// <summary>
    /// Reaction for lina_prawa_dont_use at the same rowerSzpulaMix spot. Kretes walks there, turns
    /// to MainCamera and plays Bad2 with kr_pk074; no event or quick save is issued.
    /// </summary>
    private RootCutscene CreateLinaPrawaDontUseCutscene(int id)
    {
        // Footsteps go off on arrival and back on in the final marker group, and fast forward is
        // on only around the Bad2 animation and speech.
        return new RootCutscene(id, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.rowerSzpulaMix,Piwnica2Consts.Objects.rowerSzpulaMixLook)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.KretesObject,Piwnica2Consts.Objects.MainCamera)
                                ),

                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                                ),

                                new ActorAnimation(CutsceneFlags.DontRepeat,
                                                            PK2.kr_pk074,
                                                            new AnimationClipInfo(AdventureItemType.Kretes,
                                                                                  KretesAnimations.Bad2)),             
                                
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk074,CutsceneFlags.Blocker),
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true)
                                )
                               );
    }
    
    
    /// <summary>
    /// Mixes KlatkaPiwnica2 with the lina at klatkaLinaMix. UseUp plays, the sounds
    /// sfxNaprezenieLiny and sfxZawieszenieKosza start, then RemoveItemUI for the klatka and
    /// Verb_LinaKlatkaPiwnica2Mix follow, then kr_pk076 and a quick save.
    /// </summary>
    private RootCutscene CreateLinaKlatkaMixCutscene(int id)
    {
        // Both sound events carry Default flags and are placed before the command group inside the
        // Blocker group, so they are started before the item leaves the UI. kr_pk076 is flagged
        // Blocker and FastForwardMarker, and a further marker group then turns fast forward off
        // and footsteps back on.
        return new RootCutscene(id, CutsceneFlags.Blocker,
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.klatkaLinaMix,Piwnica2Consts.Objects.klatkaLinaMixLook)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)
                                ),
                                new BaseGroupCutscene(CutsceneFlags.Blocker,
                                    new ActorAnimation(CutsceneFlags.DontRepeat,
                                                       new AnimationClipInfo(AdventureItemType.Kretes,
                                                                             KretesAnimations.UseUp)),
                                    new TimeBlocker(0.5f),
                                    new SoundEventCutscene(PK2.sfxNaprezenieLiny, CutsceneFlags.Default),
                                    new SoundEventCutscene(PK2.sfxZawieszenieKosza, CutsceneFlags.Default),

                                    new CutsceneCommandGroup(
                                                             new CutsceneCommand(CutsceneCommandType.RemoveItemUI,AdventureItemType.KlatkaPiwnica2),
                                                             new CutsceneCommand(CutsceneCommandType.TriggerEvent,AdventureTrigger.Verb_LinaKlatkaPiwnica2Mix))
                                ),
                                
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.KretesObject,Piwnica2Consts.Objects.MainCamera)
                                ),

                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                                ),
                                
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk076,CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true)
                                ),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.QuickSave)
                               )
                               );
    }

    


    /// <summary>
    /// Finishing cutscene for winda_use. Kretes steps from klatkaLinaMix to klatkaLinaMixLook with
    /// walk surface collision ignored and says kr_pk078. Camera follow moves to kameraSledzik, and
    /// five 2D animations and two loop sounds start. The scene fades while the linaLewa collider is
    /// scaled and klatkaSecond and KretesObject are moved. After an EventBlocker, the task-done
    /// event, the location change to Wysypisko and a quick save follow.
    /// </summary>
    private RootCutscene CreateKlatkaUseFinishedCutscene(int id)
    {
        // The five PlayAnimation2DCutScene, the ScaleToCutScene and the two MoveToCutScene steps
        // lead with 0 to 7. CameraFadeCutscene takes 10, the number listed in the EventBlocker's
        // array, so change both together. Only the last MoveToCutScene is Blocker. The linaLewa,
        // klatkaSecond and KretesObject transforms are read when StartScene builds the array.
        // Verb_E2_WindaTask_Done matches the Verb_E2_WindaTask_Start fired at the end of the
        // intro, and SetLocation comes before the final QuickSave.
        return new RootCutscene(id, CutsceneFlags.Blocker,
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.klatkaLinaMix,Piwnica2Consts.Objects.klatkaLinaMixLook)
                                ),
                                new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                        new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false),
                                        new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, 0, true)
                                ),
                                
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.klatkaLinaMixLook,
                                                        Piwnica2Consts.Objects.rowerLancuchyMix)),

                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                                ),
                                
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk078,CutsceneFlags.Blocker),
                                
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow,Piwnica2Consts.Objects.kameraSledzik,false)
                                ),
                                
                                new TimeBlocker(1f),
                                
                                new PlayAnimation2DCutScene(0, Piwnica2Consts.Animations.chomikSecond,
                                                                  AnimationEvents.PK2.scena.chomik_biegnie,CutsceneFlags.Default),
                                
                                new PlayAnimation2DCutScene(1, Piwnica2Consts.Animations.rowerLancuch,
                                                                  AnimationEvents.PK2.scena.lancuch,CutsceneFlags.Default),

                                new PlayAnimation2DCutScene(2, Piwnica2Consts.Animations.rowerSzpula,
                                                                  AnimationEvents.PK2.scena.szpula,CutsceneFlags.Default),

                                new PlayAnimation2DCutScene(3, Piwnica2Consts.Animations.rowerKolowrot,
                                                                  AnimationEvents.PK2.scena.kolowrotek,CutsceneFlags.Default),
                                
                                new PlayAnimation2DCutScene(4, Piwnica2Consts.Animations.rowerBieznia,
                                                                  AnimationEvents.PK2.scena.rower,CutsceneFlags.Default),

                                new SoundEventCutscene(PK2.sfxRowerLoop, CutsceneFlags.Default),
                                new SoundEventCutscene(PK2.sfxBloczekLoop, CutsceneFlags.Default),
                                
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFadeFollow,AdventureItemType.Kretes,FadeType.FadeOut)
                                ),
                                
                                new BaseGroupCutscene(CutsceneFlags.Default,
                                    new TimeBlocker(1.5f),
                                    new CameraFadeCutscene(10, FadeType.FadeOut)),
                                
                                new ScaleToCutScene(5,ManagerScript.CurrentScene.Colliders[Piwnica2Consts.Colliders.linaLewa].transform,
                                                    new Vector3(1,2.7f,1),0.3f,CutsceneFlags.Default),
                                
                                new MoveToCutScene(6, ManagerScript.CurrentScene.SceneObjects[Piwnica2Consts.Objects.klatkaSecond].transform,
                                                    new Vector3(22.79167f,-12,-68.63086f),0.3f,CutsceneFlags.Default),
                                
                                new MoveToCutScene(7, ManagerScript.CurrentScene.SceneObjects[Piwnica2Consts.Objects.KretesObject].transform,
                                                    new Vector3(22.86326f,-18.84819f,26.16008f),0.3f,CutsceneFlags.Blocker),
                               
                                new EventBlocker(-1,false,new int[]{10}),
                                
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.TriggerEvent,AdventureTrigger.Verb_E2_WindaTask_Done),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true),
				    new CutsceneCommand(CutsceneCommandType.SetLocation,Location.Wysypisko)
                                     ),
                                     
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.QuickSave)
                                        
                                )
                               );
    }
    
        /// <summary>
        /// Reaction for winda_dont_use_1. Kretes makes the same step out to klatkaLinaMixLook with
        /// walk surface collision ignored, plays Gada2 with kr_pk077, then walks back to
        /// klatkaLinaMix.
        /// </summary>
        private RootCutscene CreateKlatkaDontUse1Cutscene(int id)
    {
        // IgnoreWalkSurfaceCollision is set true just before the step out, and back to false in
        // the final group after the return walk, so the reset comes only once Kretes is back at
        // klatkaLinaMix. The return walk must stay ahead of that group. Footsteps follow the same
        // bracket.
        return new RootCutscene(id, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
                                new CutsceneCommandGroup(

                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.klatkaLinaMix,Piwnica2Consts.Objects.klatkaLinaMixLook)
                                ),
                                new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                        new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false),
                                        new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, 0, true)
                                ),

                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.klatkaLinaMixLook,
                                                        Piwnica2Consts.Objects.rowerLancuchyMix)),

                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                                ),
                                
                                
                                new ActorAnimation(CutsceneFlags.DontRepeat,
                                                            PK2.kr_pk077,
                                                            new AnimationClipInfo(AdventureItemType.Kretes,
                                                                                  KretesAnimations.Gada2)),   
                                
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk077,CutsceneFlags.Blocker),
                                
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),

                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.klatkaLinaMix,Piwnica2Consts.Objects.klatkaLinaMixLook)
                                ),
                                new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true),
                                        new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, 0, false)
                                )
                               );
    }
    
    /// <summary>
    /// Same framing as CreateKlatkaDontUse1Cutscene, but the spoken part is a BaseGroupCutscene
    /// flagged RandomSubCutscenes. It holds four branches: kr_pk079r with Gada2, kr_pk080 with
    /// Gada1, kr_pk082 with Gada2, and the narrator line na_pk081.
    /// </summary>
    private RootCutscene CreateKlatkaDontUse2Cutscene(int id)
    {
        // Every branch opens with fast forward on and closes with a marker group that turns it
        // off. Whichever branch runs, fast forward is therefore off before the return walk, and a
        // new branch should keep that pair. The narrator branch is a BaseGroupCutscene with
        // Default flags, where the other three use Blocker, and it has no ActorAnimation. The
        // collision and footstep reset in the last group matches CreateKlatkaDontUse1Cutscene.
        return new RootCutscene(id, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
                                new CutsceneCommandGroup(

                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.klatkaLinaMix,Piwnica2Consts.Objects.klatkaLinaMixLook)
                                ),
                                new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                        new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false),
                                        new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, 0, true)
                                ),

                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.klatkaLinaMixLook,
                                                        Piwnica2Consts.Objects.rowerLancuchyMix)),
                                
                                new BaseGroupCutscene(CutsceneFlags.Blocker | CutsceneFlags.RandomSubCutscenes,
                                new BaseGroupCutscene(CutsceneFlags.Blocker,
                                    new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
                                
                                    new ActorAnimation(CutsceneFlags.DontRepeat,
                                                                PK2.kr_pk079r,
                                                                new AnimationClipInfo(AdventureItemType.Kretes,
                                                                                      KretesAnimations.Gada2)),   
                                    
                                    CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk079r,CutsceneFlags.Blocker),
                                    
                                    new CutsceneCommandGroup(
                                        CutsceneFlags.FastForwardMarker,
                                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                    )),
                                    new BaseGroupCutscene(CutsceneFlags.Blocker,
                                        new CutsceneCommandGroup(
                                            new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
                                            
                                        new ActorAnimation(CutsceneFlags.DontRepeat,
                                                                PK2.kr_pk080,
                                                                new AnimationClipInfo(AdventureItemType.Kretes,
                                                                                      KretesAnimations.Gada1)),   
                                        
                                        CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk080,CutsceneFlags.Blocker),
                                        
                                        new CutsceneCommandGroup(
                                            CutsceneFlags.FastForwardMarker,
                                            new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                        )
                                    ),
                                    
                                    new BaseGroupCutscene(CutsceneFlags.Blocker,
                                        new CutsceneCommandGroup(
                                            new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
                                            
                                        new ActorAnimation(CutsceneFlags.DontRepeat,
                                                                   PK2.kr_pk082,
                                                                   new AnimationClipInfo(AdventureItemType.Kretes,
                                                                                         KretesAnimations.Gada2)),   
                                        
                                        CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk082,CutsceneFlags.Blocker),
                                        
                                        new CutsceneCommandGroup(
                                            CutsceneFlags.FastForwardMarker,
                                            new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                        )
                                    ),
                                    new BaseGroupCutscene(CutsceneFlags.Default,
                                        new CutsceneCommandGroup(
                                            new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),

                                            new SoundEventCutscene(PK2.na_pk081, CutsceneFlags.Blocker),

                                        new CutsceneCommandGroup(
                                            CutsceneFlags.FastForwardMarker,
                                            new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                        )
                                    )
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.klatkaLinaMix,Piwnica2Consts.Objects.klatkaLinaMixLook)
                                ),
                                new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true),
                                        new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, 0, false)
                                )
                               );
    }

    /// <summary>
    /// Spoken reaction for tortury_use. Kretes walks to klatkaTake, turns to MainCamera, plays
    /// Konspira and speaks kr_pk061r, then footsteps are restored; no event or quick save is
    /// issued.
    /// </summary>
    private RootCutscene CreateTorturyCutscene(int id)
    {
        // The ActorAnimation here uses the longer constructor, passing -1 and 1f ahead of
        // PK2.kr_pk061 and the DontRepeat flag. The speech step plays PK2.kr_pk061r.
        return new RootCutscene(id, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
                                new CutsceneCommandGroup(

                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.klatkaTake,Piwnica2Consts.Objects.klatkaTakeLook)
                                ),
                                new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                        new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)
                                ),
                                
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.KretesObject,Piwnica2Consts.Objects.MainCamera)),

                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                                ),
                                
                                new ActorAnimation(-1, 1f,
                                    PK2.kr_pk061,
                                    CutsceneFlags.DontRepeat,
                                    new AnimationClipInfo(AdventureItemType.Kretes,
                                                                                      KretesAnimations.Konspira)),   
                                
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk061r,CutsceneFlags.Blocker),
                                
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true)
                                )
                               );
    }
    
    /// <summary>
    /// Spoken reaction for lina_lewa_use at klatkaLinaMix. A LookUp animation plays, Kretes turns
    /// to MainCamera, then kr_pk073, narrator na_dod28 and kr_dod29 follow.
    /// </summary>
    private RootCutscene CreateLinaLewaCutscene(int id)
    {
        // The LookUp ActorAnimation is the only one in this class flagged Blocker together with
        // DontRepeat, and the walk back to KretesObject follows it. The last two speech steps
        // carry FastForwardMarker as well as Blocker, before the closing marker group restores
        // footsteps.
        return new RootCutscene(id, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
                                new CutsceneCommandGroup(

                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.klatkaLinaMix,Piwnica2Consts.Objects.klatkaLinaMixLook)
                                ),
                                new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                        new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)
                                ),

                                new ActorAnimation(CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                                    new AnimationClipInfo(AdventureItemType.Kretes,
                                                                                      KretesAnimations.LookUp)),

                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.KretesObject,Piwnica2Consts.Objects.MainCamera)),
                                    
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                                ),
                                
                                
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk073,CutsceneFlags.Blocker),
                                
                                new SoundEventCutscene(PK2.na_dod28, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
                                
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_dod29,CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
                                    
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true)
                                )
                               );
    }
    
    /// <summary>
    /// Spoken reaction for dziura_use at klatkaLinaMix, with LookDown and kr_pk036r. Footsteps are
    /// never toggled in this tree.
    /// </summary>
    private RootCutscene CreateDziuraUseCutscene(int id)
    {
        // Fast forward is switched on in the same group as SetBreak false, before the LookDown
        // animation. There is no turn toward MainCamera here, and the closing marker group only
        // turns fast forward off.
        return new RootCutscene(id, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
                                new CutsceneCommandGroup(

                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(Piwnica2Consts.Objects.klatkaLinaMix,Piwnica2Consts.Objects.klatkaLinaMixLook)
                                ),
                                new CutsceneCommandGroup(
                                        new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                                ),
                                new ActorAnimation(CutsceneFlags.DontRepeat,
                                                            new AnimationClipInfo(AdventureItemType.Kretes,
                                                                                  KretesAnimations.LookDown)),
                                
                                CutsceneHelpers.KretesSpeechCutscene(PK2.kr_pk036r,CutsceneFlags.Blocker),
                                
                                new CutsceneCommandGroup(
                                    CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                                )
                               );
    }


    #endregion

    /// <summary>
    /// Per-frame hook that runs base.SceneUpdate first and the developer key check after it.
    /// </summary>
    public override void SceneUpdate ()
    {
        base.SceneUpdate ();		
        // Testy runs only when AdventureManager.IsDeveloper is true, so in normal play the key
        // shortcut does nothing.
        if(AdventureManager.IsDeveloper)
            Testy();
    }
	
    /// <summary>
    /// Developer shortcut. Input.GetKeyDown is true only in the frame the key goes down, so holding
    /// A requests tutorial1 once per press, not every frame.
    /// </summary>
    private void Testy()
    {
        if(UnityEngine.Input.GetKeyDown(KeyCode.A))
        {
            // Requests tutorial1, the entry StartScene registered from CreateTutorialCutscene with
            // PK2.na_dod22.
            CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.tutorial1);
        }
    }
}
