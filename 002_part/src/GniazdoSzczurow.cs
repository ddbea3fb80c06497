/*
 * Runs one adventure scene in which a patrolling rat guard hunts Reksio through tunnels joined by
 * doors, barrels, levers and water tanks. StartScene registers every cutscene by numeric id with
 * two managers. CutsceneScript holds Reksio's actions. SzczurCutsceneScript holds the rat's walks
 * and door passages, and a Finished handler refills that queue so the patrol loops. SceneUpdate
 * compares the two characters on each call; on contact ReksioZlapany builds a capture cutscene
 * followed by a restart. On load or unlock, szczurLoad rebuilds the patrol queue from the rat's
 * saved cutscene index, walker path and node index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// AddComponentMenu lists this component under the given path in the Unity editor's Add Component
/// menu.
/// </summary>
[AddComponentMenu("Adventure/Plansze/GniazdoSzczurow")]
public class GniazdoSzczurow : BaseAdventureScene
{
    /// <summary>
    /// Ids of the eight rat door cutscenes, the same ids passed to CreateSzczurDoorCutscene in
    /// StartScene. szczurLoad uses Array.IndexOf on this array to tell a saved door passage (found)
    /// from a saved walk (IndexOf gives -1).
    /// </summary>
    private int[] doorTab = new int[] { 24, 35, 52, 43, 25, 34, 53, 42 };
    /// <summary>
    /// Taken from the SzczurCutsceneManager singleton in StartScene. It is a second cutscene queue
    /// that plays only the rat's patrol, so the patrol is queued, cancelled and refilled apart from
    /// CutsceneScript.
    /// </summary>
    public SzczurCutsceneManager SzczurCutsceneScript;

    /// <summary>
    /// Patrol order. Cutscene 1 places the rat, then door passages and walks alternate: 25 door, 50
    /// walk, 53 door, 31 walk, and so on to 22. It has seventeen entries.
    /// SzczurCutsceneScript_Finished1 and ResetGniazdoSzczurow queue the same sequence without the
    /// leading 1. szczurLoad indexes into this list to resume part-way, so the three lists must
    /// keep the same order.
    /// </summary>
    private List<int> queueTab;

    // walk nodes
    public Node[] SzczurLevel_2_1;
    /// <summary>
    /// With SzczurLevel_2_1 above, these are the inspector-assigned patrol nodes for each tunnel
    /// level. CreateSzczurWalkCutscene walks them in stored order for a left walk and reversed for
    /// a right walk.
    /// </summary>
    public Node[] SzczurLevel_2_2;
    /// <summary>
    /// Shared by walks 30 and 31 and by the rebuilt partial walk under nodeTab key 4.
    /// </summary>
    public Node[] SzczurLevel_3;
    /// <summary>
    /// Shared by walks 40 and 41 and by nodeTab key 5.
    /// </summary>
    public Node[] SzczurLevel_4;
    /// <summary>
    /// Shared by walks 50 and 51 and by nodeTab key 6.
    /// </summary>
    public Node[] SzczurLevel_5;
    /// <summary>
    /// Maps the rat's saved walker index (keys 2 to 6) to that level's node array. StartScene fills
    /// it and szczurLoad reads it to rebuild a partial walk. Dictionary.Add throws on a repeated
    /// key, so StartScene must run only once per instance.
    /// </summary>
    public Dictionary<int, Node[]> nodeTab = new Dictionary<int, Node[]>();

    // Szczur check
    private float RangeCheckPosition = 15;
    /// <summary>
    /// Capture switch. szukanieStart and szukanieStop flip it from barrel, restart and ending
    /// cutscenes. ReksioZlapany and UpdateStraznikCheck also clear it so one contact does not start
    /// a second capture while the first is being set up.
    /// </summary>
    private bool szukamReksia = true;
    /// <summary>
    /// True means the rat is not inside a door passage. CreateSzczurDoorCutscene clears it through
    /// szczurSzukanieStop before the rat walks into the door and restores it with
    /// szczurSzukanieStart after the exit walk. While it is false, SceneUpdate skips the capture
    /// check.
    /// </summary>
    private bool teleportBlok = true;

    /// <summary>
    /// New parent for the rope (odlaczenieLiny) and for every cage piece (odlaczenieKlatki).
    /// Reparenting detaches them from whatever hierarchy they were under before.
    /// </summary>
    public Transform rootFinished;
    /// <summary>
    /// Reparented to rootFinished by odlaczenieLiny, the first step of the freeing cutscene.
    /// </summary>
    public Transform lina;
    /// <summary>
    /// New parent for the king's scene object in podlaczeniePodWode, which then places it at local
    /// offset (0, 0, -1.7).
    /// </summary>
    public Transform wodaBone;
    /// <summary>
    /// odlaczenieKlatki moves each element, in array order, under rootFinished.
    /// </summary>
    public Transform[] klatka;
    /// <summary>
    /// Its renderer is enabled in CreateReksioDajeKaczkeCutscene (twice) and again in
    /// podlaczeniePodWode.
    /// </summary>
    public GameObject kaczkaKrol;

    /// <summary>
    /// InitSzczurSzuka caches this as Reksio. UpdateStraznikCheck reads its CurrentWalker, and
    /// ReksioZlapany calls Stop and DetachObject on it.
    /// </summary>
    private Reksio reksio;
    private KrolKretow krol;
    /// <summary>
    /// Looked up as a plain AdventureNPC for its walker, transform and Searcher. szczurLoad fetches
    /// the same NPC separately as StraznikSzczur to read the saved indices.
    /// </summary>
    private AdventureNPC szczur;
    /// <summary>
    /// Reksio's transform cached once in InitSzczurSzuka. UpdateStraznikCheck compares its position
    /// with the rat's, and ReksioZlapany uses it as the center for the free-spot search.
    /// </summary>
    private Transform reksioTransform;
    /// <summary>
    /// The rat's transform. In the capture check it is compared with reksioTransform on the x axis
    /// only.
    /// </summary>
    private Transform szczurTransfrom;
    private Transform krolTransfrom;

    /// <summary>
    /// Developer switch flipped by the A key in Teleporty and by the button in OnCheatsGUI. When it
    /// is false, SceneUpdate never runs the capture check, whatever the other two flags say.
    /// </summary>
    bool lapieReksia = true;

    private Animation2D strumyk;
    private Animation2D woda;

    /// <summary>
    /// Order matters here. The rat manager reference and the cached NPCs must exist before
    /// szczurLoad runs, and queueTab and nodeTab must be filled before the load branch reads them.
    /// Every cutscene is registered before any id is queued or played.
    /// </summary>
    public override void StartScene()
    {
        // drzwi
        if (Doors.Length > 0)
        {
            // Registers Reksio's door passages only when the scene has door descriptions
            // configured.
            CutsceneScript.AddCutscenes(CreateDoorCutscenes());
        }

        // Needed before the rat cutscenes are added below and before szczurLoad or the queueing
        // loop use it.
        SzczurCutsceneScript = SzczurCutsceneManager.Instance;

        SubtitlesManager.Instance.LoadSubtitlesFromSound(null);

        // Caches the rat and Reksio NPC objects and turns the search flag on. This happens early
        // so the transforms exist before any capture check.
        InitSzczurSzuka();

        // Szczur - kolejka 
        SzczurCutsceneScript.AddCutscenes(new RootCutscene[]
        {
            CreateSzczur1Cutscene(1),
            CreateSzczurWalkCutscene(21,false,GniazdoSzczurowConsts.Paths.L2_L,SzczurLevel_2_1),
            CreateSzczurWalkCutscene(22,false,GniazdoSzczurowConsts.Paths.L2_P,SzczurLevel_2_2),
            CreateSzczurWalkCutscene(30,true, GniazdoSzczurowConsts.Paths.L3,SzczurLevel_3),
            CreateSzczurWalkCutscene(31,false,GniazdoSzczurowConsts.Paths.L3,SzczurLevel_3),
            CreateSzczurWalkCutscene(40,true, GniazdoSzczurowConsts.Paths.L4,SzczurLevel_4),
            CreateSzczurWalkCutscene(41,false,GniazdoSzczurowConsts.Paths.L4,SzczurLevel_4),
            CreateSzczurWalkCutscene(50,true, GniazdoSzczurowConsts.Paths.L5,SzczurLevel_5),
            CreateSzczurWalkCutscene(51,false,GniazdoSzczurowConsts.Paths.L5,SzczurLevel_5),
            CreateSzczurDoorCutscene(24,4),
            CreateSzczurDoorCutscene(35,7),
            CreateSzczurDoorCutscene(52,12),
            CreateSzczurDoorCutscene(43,10),
            CreateSzczurDoorCutscene(25,6),
            CreateSzczurDoorCutscene(34,8),
            CreateSzczurDoorCutscene(53,11),
            CreateSzczurDoorCutscene(42,9),
        });

        // podstawowe cutscenki przygody 
        CutsceneScript.AddCutscenes(new RootCutscene[]
        {
            CreateReksioEnterCutscene(GniazdoSzczurowConsts.Cutscenes.reksio_enter),
            CreateWajcha1OpenCutscene(GniazdoSzczurowConsts.Cutscenes.pokrywa_1_open),
            CreateWajcha2OpenCutscene(GniazdoSzczurowConsts.Cutscenes.pokrywa_2_open),
            CreateWajcha3OpenCutscene(GniazdoSzczurowConsts.Cutscenes.pokrywa_3_open),
            CreateWajcha1CloseCutscene(GniazdoSzczurowConsts.Cutscenes.pokrywa_1_close),
            CreateWajcha2CloseCutscene(GniazdoSzczurowConsts.Cutscenes.pokrywa_2_close),
            CreateWajcha3CloseCutscene(GniazdoSzczurowConsts.Cutscenes.pokrywa_3_close),
            CreatePlasterTakeCutscene(GniazdoSzczurowConsts.Cutscenes.plaster_take),
            CreateKaczkaTakeCutscene(GniazdoSzczurowConsts.Cutscenes.kaczka_take),
            CreateGasnicaCutscene(GniazdoSzczurowConsts.Cutscenes.kaczka_take),
            CreateMotylekTakeCutscene(GniazdoSzczurowConsts.Cutscenes.motylek_take),
            CreateMotylRuraMix(GniazdoSzczurowConsts.Cutscenes.motylekrura_fix),
            CreateNozyczkiTakeCutscene(GniazdoSzczurowConsts.Cutscenes.nozyczki_take),
            CreateGasnicaCutscene(GniazdoSzczurowConsts.Cutscenes.gasnica),
            CreateKaczkaUlatujeCutscene(GniazdoSzczurowConsts.Cutscenes.kaczka_ulatuje),
            CreateKompresorPompuje(GniazdoSzczurowConsts.Cutscenes.kaczka_pompowanie),
            CreateZebate1Cutscene(GniazdoSzczurowConsts.Cutscenes.zjazd_krola_1),
            CreateZebate2Cutscene(GniazdoSzczurowConsts.Cutscenes.zjazd_krola_2),
            CreateZebate3Cutscene(GniazdoSzczurowConsts.Cutscenes.zjazd_krola_3),
            CreateMixKaczkaPlasterCutscene(GniazdoSzczurowConsts.Cutscenes.kaczka_plaser_mix),
            CreateRestartCutscene(GniazdoSzczurowConsts.Cutscenes.restart_modulu),

            CreateZbiornikNapelniamCutscene(GniazdoSzczurowConsts.Cutscenes.zbiornik_napelniam),
            CreateZbiornikOprozniamCutscene(GniazdoSzczurowConsts.Cutscenes.zbiornik_oprozniam),

            CreateNapelnianieZKaczkaCutscene(GniazdoSzczurowConsts.Cutscenes.zbiornik_napelniam_krol),
            CreateNapelnianieBezKaczkiCutscene(GniazdoSzczurowConsts.Cutscenes.zbiornik_napelniam_bez_kaczki),

            CreateBeczkaCutscene(GniazdoSzczurowConsts.Cutscenes.beczka1,1,GniazdoSzczurowConsts.Paths.L3,SceneObjects[GniazdoSzczurowConsts.Objects.beczkaPath1]),
            CreateBeczkaCutscene(GniazdoSzczurowConsts.Cutscenes.beczka2,2,GniazdoSzczurowConsts.Paths.L3,SceneObjects[GniazdoSzczurowConsts.Objects.beczkaPath2]),
            CreateBeczkaCutscene(GniazdoSzczurowConsts.Cutscenes.beczka3,3,GniazdoSzczurowConsts.Paths.L4,SceneObjects[GniazdoSzczurowConsts.Objects.beczkaPath3]),
            CreateBeczkaCutscene(GniazdoSzczurowConsts.Cutscenes.beczka4,4,GniazdoSzczurowConsts.Paths.L4,SceneObjects[GniazdoSzczurowConsts.Objects.beczkaPath4]),
            CreateBeczkaCutscene(GniazdoSzczurowConsts.Cutscenes.beczka5,5,GniazdoSzczurowConsts.Paths.L5,SceneObjects[GniazdoSzczurowConsts.Objects.beczkaPath5]),
            CreateBeczkaCutscene(GniazdoSzczurowConsts.Cutscenes.beczka6,6,GniazdoSzczurowConsts.Paths.L5,SceneObjects[GniazdoSzczurowConsts.Objects.beczkaPath6]),
            AddBeczkaExitCutscene(GniazdoSzczurowConsts.Cutscenes.beczka_check),
            AddBeczkaInitCutscene(GniazdoSzczurowConsts.Cutscenes.beczka_init),

            // Teleports
            CreateTeleportCutscene(501,0,4,GniazdoSzczurowConsts.Objects.rexStart),
            CreateTeleportCutscene(502,1,6,GniazdoSzczurowConsts.Objects.kompresorUse),
            CreateTeleportCutscene(503,2,7,GniazdoSzczurowConsts.Objects.otworUse),
            CreateTeleportCutscene(504,3,8,GniazdoSzczurowConsts.Objects.motylekUse),
            CreateTeleportCutscene(505,4,9,GniazdoSzczurowConsts.Objects.wajcha1),
            CreateTeleportCutscene(506,5,10,GniazdoSzczurowConsts.Objects.wajcha2),
            CreateTeleportCutscene(507,6,11,GniazdoSzczurowConsts.Objects.wajcha3),

            CreateKrolGada1Cutscene(GniazdoSzczurowConsts.Cutscenes.krol_gada1),
            CreateKrolGada2Cutscene(GniazdoSzczurowConsts.Cutscenes.krol_gada2),
            CreateKrolGada3Cutscene(GniazdoSzczurowConsts.Cutscenes.krol_gada3),
            CreateKrolGada4Cutscene(GniazdoSzczurowConsts.Cutscenes.krol_gada4),

            CreateKrolNaWolnosciCutscene(GniazdoSzczurowConsts.Cutscenes.krol_na_wolnosci),
            CreateReksioDajeKaczkeCutscene(GniazdoSzczurowConsts.Cutscenes.daje_kaczke),
            CreateUwalniaKrolaCutscene(GniazdoSzczurowConsts.Cutscenes.uwalniam_krola),
            CreateKrolOdrzucaKaczkeCutscene(GniazdoSzczurowConsts.Cutscenes.odrzuca_kaczke),
            CreateUwalniaKrolaProbaCutscene(GniazdoSzczurowConsts.Cutscenes.uwalniam_krola_proba),
            CreateRozmowaKrolReksioCutscene(GniazdoSzczurowConsts.Cutscenes.rozmowa_krola_reksia),
            CreateRestartCutscene(GniazdoSzczurowConsts.Cutscenes.restart_modulu),

            // Hint System
            CreateHint1Cutscene(GniazdoSzczurowConsts.Cutscenes.hint1),
            CreateHint2Cutscene(GniazdoSzczurowConsts.Cutscenes.hint2),
            CreateHint4Cutscene(GniazdoSzczurowConsts.Cutscenes.hint4),
            CreateHint5Cutscene(GniazdoSzczurowConsts.Cutscenes.hint5),
            CreateHint6Cutscene(GniazdoSzczurowConsts.Cutscenes.hint6),
            CreateHint7Cutscene(GniazdoSzczurowConsts.Cutscenes.hint7),
            CreateHint8Cutscene(GniazdoSzczurowConsts.Cutscenes.hint8),
            CreateHint9Cutscene(GniazdoSzczurowConsts.Cutscenes.hint9),
            CreateHint10Cutscene(GniazdoSzczurowConsts.Cutscenes.hint10),
            CreateHint11Cutscene(GniazdoSzczurowConsts.Cutscenes.hint11),
            CreateHint12Cutscene(GniazdoSzczurowConsts.Cutscenes.hint12),
            CreateHint13Cutscene(GniazdoSzczurowConsts.Cutscenes.hint13),
        });

        // inizjalizacja list Tabow
        queueTab = new List<int>(new int[] { 1, 25, 50, 53, 31, 34, 40, 42, 21, 24, 41, 43, 30, 35, 51, 52, 22 });
        //Dictionary
        nodeTab.Add(2, SzczurLevel_2_1);
        // Keys 2 to 6 follow the order SzczurLevel_2_1, 2_2, 3, 4, 5. A saved walkerIdx must be
        // one of these keys, or the nodeTab lookup in szczurLoad's walk branch throws
        // KeyNotFoundException.
        nodeTab.Add(3, SzczurLevel_2_2);
        nodeTab.Add(4, SzczurLevel_3);
        nodeTab.Add(5, SzczurLevel_4);
        nodeTab.Add(6, SzczurLevel_5);

        // zapisanie i wczytanie
        if (ManagerScript.CurrentState == ManagerState.Loading)
        {
            // zupdatuj stan 
            FinalizeLoadGame();
            // Rebuilds the rat's queue from the saved StraznikSzczur state instead of starting
            // over at cutscene 1.
            szczurLoad();

            // sprawdz beczki
            Beczki beczki = ManagerScript.GetAdventureItem(AdventureItemType.Beczki) as Beczki;
            // BeczkaStan needs at least six entries. If Reksio was inside any barrel when the game
            // was saved, beczka_init re-applies that barrel level's collision ignore, stops the
            // search and hides him again.
            if (beczki.BeczkaStan[0] || beczki.BeczkaStan[1] || beczki.BeczkaStan[2] ||
                beczki.BeczkaStan[3] || beczki.BeczkaStan[4] || beczki.BeczkaStan[5])
            {
                // Set before queueing the barrel restore, so the restore is queued with the global
                // break lock already on.
                CutsceneManager.Instance.GlobalBreakLock = true;
                CutsceneManager.Instance.QueueCutscene(GniazdoSzczurowConsts.Cutscenes.beczka_init);
            }

        }
        else
        {
            // wylacz mape
            ManagerScript.IsMapVisible = false;

            // uruchom cutscenke wchodzenia i patrola Szczura
            for (int i = 0; i < queueTab.Count; i++)
            {
                // A fresh start queues all seventeen entries, beginning with cutscene 1, which
                // places the rat at its start point.
                SzczurCutsceneScript.QueueCutscene(queueTab[i]);
            }
            // Refills the rat queue each time it finishes, which makes the patrol loop endlessly.
            SzczurCutsceneScript.Finished += SzczurCutsceneScript_Finished1;
            // Entry cutscene. It brings Reksio in through door 0's walk point, fades in, plays the
            // opening line and quick-saves at the end.
            CutsceneScript.PlayCutsceneOnce(GniazdoSzczurowConsts.Cutscenes.reksio_enter);
        }

        // Passes the ids declared in GniazdoSzczurowConsts.Cutscenes to the base class's cutscene
        // testing support.
        PrepareCutsceneTesting(typeof(GniazdoSzczurowConsts.Cutscenes));
    }

    /// <summary>
    /// Hint pattern shared by the hint builders below. It enables the hint on one item, zooms the
    /// camera with value 8 onto that item's collider and holds for 2 seconds. At the
    /// FastForwardMarker it switches fast-forward off, then zooms back with value 16 on Reksio and
    /// restores camera follow. The flags let it run under the cursor lock and forbid quick-saving
    /// during it.
    /// </summary>
    RootCutscene CreateHint1Cutscene(int id)
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Kaczka)
            ),
            new CameraZoomCutscene(8f, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.kaczka].transform),
            new TimeBlocker(2f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
            new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.ReksioObject].transform),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GniazdoSzczurowConsts.Objects.ReksioObject, false)
            )
        );
    }
    /// <summary>
    /// Same sequence as hint 1, aimed at the plaster collider with the Plaster hint enabled.
    /// </summary>
    RootCutscene CreateHint2Cutscene(int id)
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Plaster)
            ),
            new CameraZoomCutscene(8f, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.plaster].transform),
            new TimeBlocker(2f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
            new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.ReksioObject].transform),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GniazdoSzczurowConsts.Objects.ReksioObject, false)
            )
        );
    }
    /// <summary>
    /// Same sequence, aimed at the compressor collider with the Kompresor hint enabled.
    /// </summary>
    RootCutscene CreateHint4Cutscene(int id)
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Kompresor)
            ),
            new CameraZoomCutscene(8f, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.kompresor].transform),
            new TimeBlocker(2f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
            new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.ReksioObject].transform),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GniazdoSzczurowConsts.Objects.ReksioObject, false)
            )
        );
    }
    /// <summary>
    /// Same sequence, aimed at the scissors collider with the Nozyczki hint enabled.
    /// </summary>
    RootCutscene CreateHint5Cutscene(int id)
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Nozyczki)
            ),
            new CameraZoomCutscene(8f, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.nozyczki].transform),
            new TimeBlocker(2f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
            new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.ReksioObject].transform),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GniazdoSzczurowConsts.Objects.ReksioObject, false)
            )
        );
    }
    /// <summary>
    /// Same sequence, aimed at the first butterfly collider (motylek1) with the Motylek hint
    /// enabled.
    /// </summary>
    RootCutscene CreateHint6Cutscene(int id)
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Motylek)
            ),
            new CameraZoomCutscene(8f, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.motylek1].transform),
            new TimeBlocker(2f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
            new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.ReksioObject].transform),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GniazdoSzczurowConsts.Objects.ReksioObject, false)
            )
        );
    }
    /// <summary>
    /// Same sequence, aimed at the second butterfly collider (motylek2) with the MotylekRura hint
    /// enabled. Hint 12 uses the same target and item.
    /// </summary>
    RootCutscene CreateHint7Cutscene(int id)
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.MotylekRura)
            ),
            new CameraZoomCutscene(8f, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.motylek2].transform),
            new TimeBlocker(2f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
            new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.ReksioObject].transform),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GniazdoSzczurowConsts.Objects.ReksioObject, false)
            )
        );
    }
    /// <summary>
    /// Enables hints for both Wajcha and KoloZebate. It then visits the three levers with zoom
    /// value 16 and the gear wheel with 10, two seconds each. Fast-forward spans all four stops, so
    /// skipping jumps straight to the zoom back onto Reksio.
    /// </summary>
    RootCutscene CreateHint8Cutscene(int id)
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Wajcha),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.KoloZebate)
            ),
            new CameraZoomCutscene(16f, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.wajcha1].transform),
            new TimeBlocker(2f),
            new CameraZoomCutscene(16f, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.wajcha2].transform),
            new TimeBlocker(2f),
            new CameraZoomCutscene(16f, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.wajcha3].transform),
            new TimeBlocker(2f),
            new CameraZoomCutscene(10f, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.kolo].transform),
            new TimeBlocker(2f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
            new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.ReksioObject].transform),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GniazdoSzczurowConsts.Objects.ReksioObject, false)
            )
        );
    }
    /// <summary>
    /// Same sequence as the other single-target hints, aimed at the valve collider with the
    /// ZaworDolny hint enabled.
    /// </summary>
    RootCutscene CreateHint9Cutscene(int id)
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.ZaworDolny)
            ),
            new CameraZoomCutscene(8f, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.zawor].transform),
            new TimeBlocker(2f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
            new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.ReksioObject].transform),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GniazdoSzczurowConsts.Objects.ReksioObject, false)
            )
        );
    }
    /// <summary>
    /// NPC variant. It calls EnableNPCHint for the king and zooms onto the KrolObject scene object
    /// instead of a collider. Hint 13 is built the same way.
    /// </summary>
    RootCutscene CreateHint10Cutscene(int id)
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.KrolKretow)
            ),
            new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.KrolObject].transform),
            new TimeBlocker(2f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
            new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.ReksioObject].transform),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GniazdoSzczurowConsts.Objects.ReksioObject, false)
            )
        );
    }
    /// <summary>
    /// Same sequence, aimed at the hole collider with the OtworGniazdo hint enabled.
    /// </summary>
    RootCutscene CreateHint11Cutscene(int id)
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.OtworGniazdo)
            ),
            new CameraZoomCutscene(8f, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.otwor].transform),
            new TimeBlocker(2f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
            new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.ReksioObject].transform),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GniazdoSzczurowConsts.Objects.ReksioObject, false)
            )
        );
    }
    /// <summary>
    /// Same steps and target as hint 7. Only the id it is registered under differs.
    /// </summary>
    RootCutscene CreateHint12Cutscene(int id)
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.MotylekRura)
            ),
            new CameraZoomCutscene(8f, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.motylek2].transform),
            new TimeBlocker(2f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
            new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.ReksioObject].transform),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GniazdoSzczurowConsts.Objects.ReksioObject, false)
            )
        );
    }
    /// <summary>
    /// Same steps and target as hint 10. Only the id it is registered under differs.
    /// </summary>
    RootCutscene CreateHint13Cutscene(int id)
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.KrolKretow)
            ),
            new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.KrolObject].transform),
            new TimeBlocker(2f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
            new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.ReksioObject].transform),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GniazdoSzczurowConsts.Objects.ReksioObject, false)
            )
        );
    }
    // zapisywanie wczytanie gry

    public void SzczurResume()
    {
        // Both handlers are detached first because szczurLoad attaches Finished1 again. Without
        // this, each resume would add one more subscription, and the refill would then run once
        // per subscription.
        SzczurCutsceneScript.Finished -= SzczurCutsceneScript_Finished1;
        SzczurCutsceneScript.Finished -= SzczurCutsceneScript_Finished2;

        // Rebuilds the queue from the rat's saved state. LockScene pauses the rat and UnlockScene
        // calls this method to continue.
        szczurLoad();
    }
    /// <summary>
    /// Rebuilds the rat's patrol queue from three saved values: the running cutscene id, the walker
    /// path and the node index reached. A door passage is replayed whole or skipped. A walk is
    /// resumed part-way through a freshly built cutscene. In both cases the rest of queueTab is
    /// queued after it and Finished1 is attached for later rounds.
    /// </summary>
    private void szczurLoad()
    {
        // pobranie danych
        StraznikSzczur szczur = ManagerScript.GetAdventureNPC(AdventureItemType.StraznikSzczur) as StraznikSzczur;
        // Door occupancy flags live on DrzwiGniazdo. They are all cleared here because the rebuilt
        // queue sets them again, through setDoor, when the rat next uses a door.
        DrzwiGniazdo door = ManagerScript.GetAdventureItem(AdventureItemType.DrzwiGniazdo) as DrzwiGniazdo;

        // wyczyszczenie stanow drzwi
        for (int i = 0; i < door.DoorStan.Length; i++)
        {
            // Resets every door to free, whatever state was saved.
            door.DoorStan[i] = false;
        }


        // Saved id of the rat cutscene that was running. It is either a base id from queueTab or a
        // rebuilt walk id formed as id*100 + id%10, for example 3101 for walk 31.
        int cutsceneID = szczur.cutsceneIndex;
        // Saved walker path index. It is compared with a cutscene's WalkerId and also used as a
        // key into nodeTab.
        int walkerPath = szczur.walkerIdx;


        // Door branch. No partial door cutscene is built, so the rat either repeats the saved door
        // passage or moves on to the walk after it.
        if (Array.IndexOf(doorTab, cutsceneID) != -1)
        {
            // Example: saved 24 sits at index 9 of queueTab. If the rat's saved walker differs
            // from door 24's walker, the id moves on to queueTab[10], which is 41.
            if (walkerPath != SzczurCutsceneScript.FindCutscene(cutsceneID).WalkerId) // sprawdzamy czy nie bedziemy w innej sciezce, na podstawie tego modyfikujemy nastepna cutscenke
            {
                // Wraps after the last entry: for 22 at index 16, (16 + 1) % 17 = 0 selects
                // cutscene 1.
                int tempIndex = (queueTab.IndexOf(cutsceneID) + 1) % queueTab.Count;
                cutsceneID = queueTab[tempIndex]; // to ta cutscenka bedzie ktora bedie za chwilke i podazy w sciezke walkera
            }

            // Compared again with the possibly advanced id, so a mismatch that the step above
            // fixed now takes this branch.
            if (walkerPath == SzczurCutsceneScript.FindCutscene(cutsceneID).WalkerId) // zwyczajny drzwi nie ma zadnej zmiany na sciezek 
            {
                // Queues from the matching id to the end of queueTab. Finished1 then continues
                // with full rounds.
                for (int i = queueTab.IndexOf(cutsceneID); i < queueTab.Count; i++)
                {
                    SzczurCutsceneScript.QueueCutscene(queueTab[i]);
                }
                // One subscription, since SzczurResume removed any earlier ones before calling
                // here.
                SzczurCutsceneScript.Finished += SzczurCutsceneScript_Finished1;
            }
            else // tutaj bedzie zmiana walkera 
            {
                // The path still does not match even after advancing, so the whole patrol restarts
                // from cutscene 1 and Reksio's entry cutscene is replayed.
                for (int i = 0; i < queueTab.Count; i++)
                {
                    SzczurCutsceneScript.QueueCutscene(queueTab[i]);
                }
                SzczurCutsceneScript.Finished += SzczurCutsceneScript_Finished1;

                // Puts Reksio back through the entry sequence alongside the restarted patrol.
                CutsceneScript.PlayCutsceneOnce(GniazdoSzczurowConsts.Cutscenes.reksio_enter);
            }
        }
        else
        {
            // Walk branch. A saved rebuilt-walk id above 2000 is reduced to its base id with
            // integer division: 3000 becomes 30, 2101 becomes 21, 5101 becomes 51.
            if (cutsceneID > 2000)
                cutsceneID /= 100;


            // dodanie przecinanej cutscenki
            SzczurCutsceneScript.UpdateCutscenes(new RootCutscene[]
                {
                CreateSzczurLoadWalkCutscene((cutsceneID * 100 + cutsceneID % 10),cutsceneID % 10 == 0,walkerPath,nodeTab[walkerPath],szczur.pktIndex),
                });

            // The partial walk registered just above takes id id*100 + id%10 (31 gives 3101, 40
            // gives 4000). cutsceneID % 10 == 0 reproduces the leftWalk flag the normal walks use:
            // true for 30, 40 and 50, false for 21, 22, 31, 41 and 51. The walk skips the first
            // pktIndex nodes. UpdateCutscenes adds or replaces it under that id before it is
            // queued here.
            SzczurCutsceneScript.QueueCutscene(cutsceneID * 100 + cutsceneID % 10);

            // Both branches pick the queueTab entry after the resumed walk and wrap to 0 at the
            // end. An id missing from queueTab gives IndexOf -1, so the index becomes 0 and the
            // chain restarts at cutscene 1.
            if (cutsceneID > 2000)
            {
                cutsceneID /= 100;

                // Example: base id 41 is at index 10, so the next id is queueTab[11], which is
                // door 43.
                int tempIndex = (queueTab.IndexOf(cutsceneID) + 1) % queueTab.Count;
                cutsceneID = queueTab[tempIndex];
            }
            else
            {
                // Example: base id 31 is at index 4, so the next id is queueTab[5], which is door
                // 34.
                int tempIndex = (queueTab.IndexOf(cutsceneID) + 1) % queueTab.Count;
                cutsceneID = queueTab[tempIndex];
            }

            // Queues the remainder of the current round after the partial walk. Finished1 then
            // queues the full rounds that follow.
            for (int i = queueTab.IndexOf(cutsceneID); i < queueTab.Count; i++)
            {
                SzczurCutsceneScript.QueueCutscene(queueTab[i]);
            }

            SzczurCutsceneScript.Finished += SzczurCutsceneScript_Finished1;
        }
        // Lets the rat move again now that its queue is rebuilt. LockScene or the S cheat pause
        // it.
        szczur.pause = false;
    }

    /// <summary>
    /// Fires when the rat queue runs empty. It queues one full round of queueTab without the
    /// placement cutscene 1, so the rat continues from where the last walk left it. The order must
    /// stay identical to queueTab, because szczurLoad resumes by position in that list.
    /// </summary>
    private void SzczurCutsceneScript_Finished1()
    {
        // Starts with door 25, the entry after cutscene 1 in queueTab, and ends with walk 22,
        // queueTab's last entry.
        SzczurCutsceneScript.QueueCutscene(25);
        SzczurCutsceneScript.QueueCutscene(50);
        SzczurCutsceneScript.QueueCutscene(53);
        SzczurCutsceneScript.QueueCutscene(31);
        SzczurCutsceneScript.QueueCutscene(34);
        SzczurCutsceneScript.QueueCutscene(40);
        SzczurCutsceneScript.QueueCutscene(42);
        SzczurCutsceneScript.QueueCutscene(21);
        SzczurCutsceneScript.QueueCutscene(24);
        SzczurCutsceneScript.QueueCutscene(41);
        SzczurCutsceneScript.QueueCutscene(43);
        SzczurCutsceneScript.QueueCutscene(30);
        SzczurCutsceneScript.QueueCutscene(35);
        SzczurCutsceneScript.QueueCutscene(51);
        SzczurCutsceneScript.QueueCutscene(52);
        SzczurCutsceneScript.QueueCutscene(22);
    }
    /// <summary>
    /// One-shot handler. It swaps itself for Finished1, so the next empty queue uses the normal
    /// refill, then queues walk 41 alone.
    /// </summary>
    private void SzczurCutsceneScript_Finished2()
    {
        SzczurCutsceneScript.Finished -= SzczurCutsceneScript_Finished2;
        SzczurCutsceneScript.Finished += SzczurCutsceneScript_Finished1;

        SzczurCutsceneScript.QueueCutscene(41);
    }

    // Cutscene Drzwi
    public override RootCutscene CreateDoorCutscene(int doorId)
    {
        // Doors[doorId].DoorId is the door on the other side. The two descriptions together form
        // one passage.
        DoorDescription door = Doors[doorId]; // this door description
        DoorDescription refDoor = Doors[door.DoorId]; // destination door

        // Reksio walks this door's walk points in stored order on the way in.
        ArrayList destinationPoints = new ArrayList(); // this door destination points

        destinationPoints.AddRange(door.WalkPoints);

        ArrayList reverseDestination = new ArrayList(); // reversed destination of reference door

        // Copies the destination door's points so they can be reversed without changing the stored
        // description.
        reverseDestination.AddRange(refDoor.WalkPoints);
        // After reversal, element 0 is the destination door's last walk point. Reksio is
        // teleported there and walks the reversed list out into the new tunnel.
        reverseDestination.Reverse();

        // Reksio first walks to this door's start object while the cutscene can still be broken.
        // Two nested conditions then test DrzwiGniazdo for "door_" plus the entry and exit door
        // indices and abort on true. The rat's door cutscene calls setDoor and clearDoor on these
        // same two indices. Inside, breaking is turned off, collision on the source surface is
        // ignored for the walk-in, and Reksio is teleported onto the destination surface. After a
        // camera scroll wait he walks out, and the cutscene waits for event 2 before restoring
        // collision.
        return new RootCutscene(
            door.CutsceneId,
            CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(SceneObjectsDoorStart + doorId, SceneObjectsDoorStart + doorId)
            ),
            new ConditionalGroupCutscene(0, CutsceneFlags.Blocker, AdventureItemType.DrzwiGniazdo, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnTrue, "door_" + doorId,
                new ConditionalGroupCutscene(1, CutsceneFlags.Blocker, AdventureItemType.DrzwiGniazdo, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnTrue, "door_" + door.DoorId,
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                        new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, door.WalkSurfaceId, true)
                    ),

                    new NPCMoveCutscene(
                        AdventureItemType.Reksio,
                        new NPCWalkInfo(false, destinationPoints, -1)
                    ),

                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, door.WalkSurfaceId, false),
                        new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Reksio, refDoor.WalkSurfaceId, (reverseDestination[0] as Node).transform.position),
                        new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, refDoor.WalkSurfaceId, true)
                    ),

                    new CameraScrollBlocker(5),


                    // wyjscie
                    new NPCMoveCutscene(
                        AdventureItemType.Reksio,
                        new NPCWalkInfo(false, reverseDestination, -1)
                    ),

                    new EventBlocker(-1, false, new int[] { 2 }),

                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, refDoor.WalkSurfaceId, false)
                    )
                )
            )
        );
    }

    /// <summary>
    /// Builds the walk into barrel numerBeczki along the child nodes of beczkaPath. surfacesId is
    /// the path whose collision is ignored and under which the cutscene is registered.
    /// </summary>
    private RootCutscene CreateBeczkaCutscene(int id, int numerBeczki, int surfacesId, GameObject beczkaPath)
    {
        Transform nodeRoot = beczkaPath.transform;
        ArrayList nodes = new ArrayList();

        // Children are read in hierarchy order, so the child order under the path object defines
        // the walk into the barrel.
        for (int i = 0; i < nodeRoot.GetChildCount(); i++)
        {
            nodes.Add(nodeRoot.GetChild(i).GetComponent<Node>());
        }

        // Reksio walks to the first node while the cutscene can still be broken. Then breaking is
        // disabled, collision is ignored and the trigger named Verb_Beczka plus the number plus
        // Use is fired. Enum.Parse throws if AdventureTrigger has no member of that name, so
        // numerBeczki must match one. szukanieStop turns the capture check off before Reksio walks
        // the full node list, and he is then hidden.
        return new RootCutscene(id, surfacesId, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo((nodes[0] as Node).transform.position, -1)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, surfacesId, true),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, Enum.Parse(typeof(AdventureTrigger), 
                    "Verb_Beczka" + numerBeczki.ToString() + "Use"))
            ),
            new InvokeMethodCutscene(
                1,
                FindObjectOfType(typeof(GniazdoSzczurow)),
                "szukanieStop",
                InvokeObjectType.NetObject,
                null
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(false, nodes, 0)
            ),
            new InvokeMethodCutscene(AdventureItemType.Reksio, "Hidden")
        );
    }

    /// <summary>
    /// Used only after loading when a barrel flag is set. For each barrel whose Beczki state is
    /// true it re-ignores collision on that barrel's level. It then stops the search and hides
    /// Reksio, which reproduces the end state CreateBeczkaCutscene leaves behind.
    /// </summary>
    private RootCutscene AddBeczkaInitCutscene(int id)
    {

        // Breaking is turned off first so the restore runs to the end.
        return new RootCutscene(id, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new ConditionalGroupCutscene(1, CutsceneFlags.Blocker, AdventureItemType.Beczki, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, "beczka_1",
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, GniazdoSzczurowConsts.Paths.L3, true)
                )
            ),
            new ConditionalGroupCutscene(2, CutsceneFlags.Blocker, AdventureItemType.Beczki, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, "beczka_2",
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, GniazdoSzczurowConsts.Paths.L3, true)
                )
            ),
            new ConditionalGroupCutscene(3, CutsceneFlags.Blocker, AdventureItemType.Beczki, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, "beczka_3",
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, GniazdoSzczurowConsts.Paths.L4, true)
                )
            ),
            new ConditionalGroupCutscene(3, CutsceneFlags.Blocker, AdventureItemType.Beczki, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, "beczka_4",
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, GniazdoSzczurowConsts.Paths.L4, true)
                )
            ),
            new ConditionalGroupCutscene(3, CutsceneFlags.Blocker, AdventureItemType.Beczki, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, "beczka_5",
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, GniazdoSzczurowConsts.Paths.L5, true)
                )
            ),
            new ConditionalGroupCutscene(3, CutsceneFlags.Blocker, AdventureItemType.Beczki, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, "beczka_6",
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, GniazdoSzczurowConsts.Paths.L5, true)
                )
            ),
            new InvokeMethodCutscene(
                1,
                FindObjectOfType(typeof(GniazdoSzczurow)),
                "szukanieStop",
                InvokeObjectType.NetObject,
                null
            ),
            new InvokeMethodCutscene(AdventureItemType.Reksio, "Hidden")
        );
    }

    /// <summary>
    /// Climbing back out of a barrel. Each conditional group runs only when its barrel flag is true
    /// and walks the reversed path for that barrel. It then restores collision for that barrel's
    /// level and fires Verb_BeczkaCheck. The search is switched back on at the end, whichever
    /// barrel was used.
    /// </summary>
    private RootCutscene AddBeczkaExitCutscene(int id)
    {
        ArrayList nodes1 = new ArrayList();
        ArrayList nodes2 = new ArrayList();
        ArrayList nodes3 = new ArrayList();
        ArrayList nodes4 = new ArrayList();
        ArrayList nodes5 = new ArrayList();
        ArrayList nodes6 = new ArrayList();

        // These are the same path objects the six barrel entry cutscenes receive in StartScene, so
        // entry and exit follow one node chain.
        Transform nodes1Root = SceneObjects[GniazdoSzczurowConsts.Objects.beczkaPath1].transform;
        Transform nodes2Root = SceneObjects[GniazdoSzczurowConsts.Objects.beczkaPath2].transform;
        Transform nodes3Root = SceneObjects[GniazdoSzczurowConsts.Objects.beczkaPath3].transform;
        Transform nodes4Root = SceneObjects[GniazdoSzczurowConsts.Objects.beczkaPath4].transform;
        Transform nodes5Root = SceneObjects[GniazdoSzczurowConsts.Objects.beczkaPath5].transform;
        Transform nodes6Root = SceneObjects[GniazdoSzczurowConsts.Objects.beczkaPath6].transform;

        // Node collection uses the same child order as CreateBeczkaCutscene, so the reversed list
        // retraces the entry walk.
        for (int i = 0; i < nodes1Root.GetChildCount(); i++)
            nodes1.Add(nodes1Root.GetChild(i).GetComponent<Node>());

        for (int i = 0; i < nodes2Root.GetChildCount(); i++)
            nodes2.Add(nodes2Root.GetChild(i).GetComponent<Node>());

        for (int i = 0; i < nodes3Root.GetChildCount(); i++)
            nodes3.Add(nodes3Root.GetChild(i).GetComponent<Node>());

        for (int i = 0; i < nodes4Root.GetChildCount(); i++)
            nodes4.Add(nodes4Root.GetChild(i).GetComponent<Node>());

        for (int i = 0; i < nodes5Root.GetChildCount(); i++)
            nodes5.Add(nodes5Root.GetChild(i).GetComponent<Node>());

        for (int i = 0; i < nodes6Root.GetChildCount(); i++)
            nodes6.Add(nodes6Root.GetChild(i).GetComponent<Node>());

        // Reversing makes each walk start at the inner end, where the entry walk stopped, and
        // finish at the barrel's outer node.
        nodes1.Reverse();
        nodes2.Reverse();
        nodes3.Reverse();
        nodes4.Reverse();
        nodes5.Reverse();
        nodes6.Reverse();

        // All six groups sit in one cutscene, with each barrel's flag selecting its part. Any true
        // flag plays its exit in order, and szukanieStart closes the cutscene.
        return new RootCutscene(id, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new ConditionalGroupCutscene(1, CutsceneFlags.Blocker, AdventureItemType.Beczki, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, "beczka_1",
                new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(false, nodes1, 0)),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, GniazdoSzczurowConsts.Paths.L3, false),
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_BeczkaCheck)
                    )
            ),
            new ConditionalGroupCutscene(2, CutsceneFlags.Blocker, AdventureItemType.Beczki, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, "beczka_2",
                new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(false, nodes2, 0)),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, GniazdoSzczurowConsts.Paths.L3, false),
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_BeczkaCheck)
                    )
            ),
            new ConditionalGroupCutscene(3, CutsceneFlags.Blocker, AdventureItemType.Beczki, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, "beczka_3",
                new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(false, nodes3, 0)),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, GniazdoSzczurowConsts.Paths.L4, false),
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_BeczkaCheck)
                    )
            ),
            new ConditionalGroupCutscene(3, CutsceneFlags.Blocker, AdventureItemType.Beczki, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, "beczka_4",
                new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(false, nodes4, 0)),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, GniazdoSzczurowConsts.Paths.L4, false),
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_BeczkaCheck)
                    )
            ),
            new ConditionalGroupCutscene(3, CutsceneFlags.Blocker, AdventureItemType.Beczki, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, "beczka_5",
                new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(false, nodes5, 0)),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, GniazdoSzczurowConsts.Paths.L5, false),
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_BeczkaCheck)
                    )
            ),
            new ConditionalGroupCutscene(3, CutsceneFlags.Blocker, AdventureItemType.Beczki, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, "beczka_6",
                new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(false, nodes6, 0)),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, GniazdoSzczurowConsts.Paths.L5, false),
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_BeczkaCheck)
                    )
            ),
            new InvokeMethodCutscene(
                1,
                FindObjectOfType(typeof(GniazdoSzczurow)),
                "szukanieStart",
                InvokeObjectType.NetObject,
                null
            )
        );
    }

    // Cutscene
    #region Cutscenes
    #region Reksio Cutscenes

    private RootCutscene CreateReksioEnterCutscene(int id)
    {
        // Requires Doors[0] to have at least two walk points. Reksio is teleported to the second
        // point on surface 0 with collision ignored, and the camera and a fade-in follow him. He
        // then walks to rexStart facing the camera. Collision is restored and a quick-save is
        // taken at the FastForwardMarker, so skipping the line still ends with a save.
        return new RootCutscene(
            id,
            CutsceneFlags.DisableQuickSave,
            new IdleBlocker(-1, AdventureItemType.KrolKretow),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),

                new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Reksio, 0, Doors[0].WalkPoints[1].transform.position),
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, ZsypConsts.Objects.ReksioObject, true),
                new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Reksio, FadeType.FadeIn),
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, 0, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.rexStart, GniazdoSzczurowConsts.Objects.MainCamera)
            ),
            new CameraFadeCutscene(FadeType.FadeIn, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            new SoundEventCutscene(
                SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs001,
                CutsceneFlags.Blocker
            ),
            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, 0, false),
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }

    /// <summary>
    /// Lever 1 on path L3. Reksio plays UseMiddle, and after 0.4 s the lever's "open" clip starts.
    /// Lid 1 then plays both 2D parts forward and Verb_Wajcha1Use fires. Inside the same blocking
    /// group, levers 2 and 3 are each checked: any that reports true has its lid parts played
    /// backward, its lever "close" clip started and its own Use trigger fired. The cutscene ends
    /// with a quick-save.
    /// </summary>
    private RootCutscene CreateWajcha1OpenCutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L3,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.wajcha1, GniazdoSzczurowConsts.Objects.studniaCenter)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new ActorAnimation(
                    CutsceneFlags.DontRepeat,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
                ),
                new TimeBlocker(0.4f),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.wajcha1].animation, "open")
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_wajcha,
                    CutsceneFlags.Default
                )
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new BaseGroupCutscene(CutsceneFlags.Default,
                    new PlayAnimation2DCutScene(GniazdoSzczurowConsts.Animations.zamkniecie11, CutsceneFlags.Default, Animation2DPlayMode.Forward),
                    new PlayAnimation2DCutScene(GniazdoSzczurowConsts.Animations.zamkniecie12, CutsceneFlags.Default, Animation2DPlayMode.Forward),
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_klapa,
                        CutsceneFlags.Default
                    ),
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Wajcha1Use),
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                    ),
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs033,
                        CutsceneFlags.Blocker
                    ),
                    new CutsceneCommandGroup(
                        CutsceneFlags.FastForwardMarker,
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                    )
                ),
                new ConditionalGroupCutscene(1, CutsceneFlags.Default, AdventureItemType.Wajcha, AbortConditionMode.AbortOnFalse, "wajcha_2",
                    new PlayAnimation2DCutScene(GniazdoSzczurowConsts.Animations.zamkniecie21, CutsceneFlags.Default, Animation2DPlayMode.Backward),
                    new PlayAnimation2DCutScene(GniazdoSzczurowConsts.Animations.zamkniecie22, CutsceneFlags.Default, Animation2DPlayMode.Backward),
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.wajcha2].animation, "close"),
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Wajcha2Use)
                    )
                ),
                new ConditionalGroupCutscene(2, CutsceneFlags.Default, AdventureItemType.Wajcha, AbortConditionMode.AbortOnFalse, "wajcha_3",
                    new PlayAnimation2DCutScene(GniazdoSzczurowConsts.Animations.zamkniecie31, CutsceneFlags.Default, Animation2DPlayMode.Backward),
                    new PlayAnimation2DCutScene(GniazdoSzczurowConsts.Animations.zamkniecie32, CutsceneFlags.Default, Animation2DPlayMode.Backward),
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.wajcha3].animation, "close"),
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Wajcha3Use)
                    )
                )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }

    /// <summary>
    /// Lever 2 on path L4, the same structure as lever 1. It opens lid 2 and closes levers 1 and 3
    /// where their states are true.
    /// </summary>
    private RootCutscene CreateWajcha2OpenCutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L4,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.wajcha2, GniazdoSzczurowConsts.Objects.studniaCenter)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new ActorAnimation(
                    CutsceneFlags.DontRepeat,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
                ),
                new TimeBlocker(0.4f),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.wajcha2].animation, "open")
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_wajcha,
                    CutsceneFlags.Default
                )
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new BaseGroupCutscene(CutsceneFlags.Default,
                    new PlayAnimation2DCutScene(GniazdoSzczurowConsts.Animations.zamkniecie21, CutsceneFlags.Default, Animation2DPlayMode.Forward),
                    new PlayAnimation2DCutScene(GniazdoSzczurowConsts.Animations.zamkniecie22, CutsceneFlags.Default, Animation2DPlayMode.Forward),
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_klapa,
                        CutsceneFlags.Default
                    ),
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Wajcha2Use),
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                    ),
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs033,
                        CutsceneFlags.Blocker
                    ),
                    new CutsceneCommandGroup(
                        CutsceneFlags.FastForwardMarker,
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                    )
                ),
                new ConditionalGroupCutscene(1, CutsceneFlags.Default, AdventureItemType.Wajcha, AbortConditionMode.AbortOnFalse, "wajcha_1",
                    new PlayAnimation2DCutScene(GniazdoSzczurowConsts.Animations.zamkniecie11, CutsceneFlags.Default, Animation2DPlayMode.Backward),
                    new PlayAnimation2DCutScene(GniazdoSzczurowConsts.Animations.zamkniecie12, CutsceneFlags.Default, Animation2DPlayMode.Backward),
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.wajcha1].animation, "close"),
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Wajcha1Use)
                    )
                ),
                new ConditionalGroupCutscene(2, CutsceneFlags.Default, AdventureItemType.Wajcha, AbortConditionMode.AbortOnFalse, "wajcha_3",
                    new PlayAnimation2DCutScene(GniazdoSzczurowConsts.Animations.zamkniecie31, CutsceneFlags.Default, Animation2DPlayMode.Backward),
                    new PlayAnimation2DCutScene(GniazdoSzczurowConsts.Animations.zamkniecie32, CutsceneFlags.Default, Animation2DPlayMode.Backward),
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.wajcha3].animation, "close"),
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Wajcha3Use)
                    )
                )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }

    /// <summary>
    /// Lever 3 on path L5, the same structure. It opens lid 3 and closes levers 1 and 2 where their
    /// states are true.
    /// </summary>
    private RootCutscene CreateWajcha3OpenCutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L5,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.wajcha3, GniazdoSzczurowConsts.Objects.studniaCenter)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new ActorAnimation(
                    CutsceneFlags.DontRepeat,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
                ),
                new TimeBlocker(0.4f),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.wajcha3].animation, "open")
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_wajcha,
                    CutsceneFlags.Default
                )
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new BaseGroupCutscene(CutsceneFlags.Default,
                    new PlayAnimation2DCutScene(GniazdoSzczurowConsts.Animations.zamkniecie31, CutsceneFlags.Default, Animation2DPlayMode.Forward),
                    new PlayAnimation2DCutScene(GniazdoSzczurowConsts.Animations.zamkniecie32, CutsceneFlags.Default, Animation2DPlayMode.Forward),
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_klapa,
                        CutsceneFlags.Default
                    ),
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Wajcha3Use),
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                    ),
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs033,
                        CutsceneFlags.Blocker
                    ),
                    new CutsceneCommandGroup(
                        CutsceneFlags.FastForwardMarker,
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                    )
                ),
                new ConditionalGroupCutscene(1, CutsceneFlags.Default, AdventureItemType.Wajcha, AbortConditionMode.AbortOnFalse, "wajcha_1",
                    new PlayAnimation2DCutScene(GniazdoSzczurowConsts.Animations.zamkniecie11, CutsceneFlags.Default, Animation2DPlayMode.Backward),
                    new PlayAnimation2DCutScene(GniazdoSzczurowConsts.Animations.zamkniecie12, CutsceneFlags.Default, Animation2DPlayMode.Backward),
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.wajcha1].animation, "close"),
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Wajcha1Use)
                    )
                ),
                new ConditionalGroupCutscene(2, CutsceneFlags.Default, AdventureItemType.Wajcha, AbortConditionMode.AbortOnFalse, "wajcha_2",
                    new PlayAnimation2DCutScene(GniazdoSzczurowConsts.Animations.zamkniecie21, CutsceneFlags.Default, Animation2DPlayMode.Backward),
                    new PlayAnimation2DCutScene(GniazdoSzczurowConsts.Animations.zamkniecie22, CutsceneFlags.Default, Animation2DPlayMode.Backward),
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.wajcha2].animation, "close"),
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Wajcha2Use)
                    )
                )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }

    /// <summary>
    /// Reverse of opening lever 1. Reksio's UseMiddle plays ping-pong with values 0.6, the lever's
    /// "close" clip starts and lid 1's parts play backward. Verb_Wajcha1Use fires here as on
    /// opening, so the same trigger marks both directions. No other lever is touched.
    /// </summary>
    private RootCutscene CreateWajcha1CloseCutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L3,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.wajcha1, GniazdoSzczurowConsts.Objects.studniaCenter)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new ActorAnimation(
                    CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle, 0.6f, 0.6f, WrapMode.PingPong)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_wajcha,
                    CutsceneFlags.Default
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.wajcha1].animation, "close")
                )
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new BaseGroupCutscene(CutsceneFlags.Default,
                    new PlayAnimation2DCutScene(GniazdoSzczurowConsts.Animations.zamkniecie11, CutsceneFlags.Default, Animation2DPlayMode.Backward),
                    new PlayAnimation2DCutScene(GniazdoSzczurowConsts.Animations.zamkniecie12, CutsceneFlags.Default, Animation2DPlayMode.Backward),
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_klapa,
                        CutsceneFlags.Default
                    ),
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Wajcha1Use)
                    )
                )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }

    /// <summary>
    /// Closing lever 2 on L4, the same as closing lever 1 with lid 2 and Verb_Wajcha2Use.
    /// </summary>
    private RootCutscene CreateWajcha2CloseCutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L4,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.wajcha2, GniazdoSzczurowConsts.Objects.studniaCenter)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new ActorAnimation(
                    CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle, 0.6f, 0.6f, WrapMode.PingPong)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_wajcha,
                    CutsceneFlags.Default
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.wajcha2].animation, "close")
                )
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new BaseGroupCutscene(CutsceneFlags.Default,
                    new PlayAnimation2DCutScene(GniazdoSzczurowConsts.Animations.zamkniecie21, CutsceneFlags.Default, Animation2DPlayMode.Backward),
                    new PlayAnimation2DCutScene(GniazdoSzczurowConsts.Animations.zamkniecie22, CutsceneFlags.Default, Animation2DPlayMode.Backward),
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_klapa,
                        CutsceneFlags.Default
                    ),
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Wajcha2Use)
                    )
                )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }

    /// <summary>
    /// Closing lever 3 on L5, the same as closing lever 1 with lid 3 and Verb_Wajcha3Use.
    /// </summary>
    private RootCutscene CreateWajcha3CloseCutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L5,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.wajcha3, GniazdoSzczurowConsts.Objects.studniaCenter)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new ActorAnimation(
                    CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle, 0.6f, 0.6f, WrapMode.PingPong)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_wajcha,
                    CutsceneFlags.Default
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.wajcha3].animation, "close")
                )
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new BaseGroupCutscene(CutsceneFlags.Default,
                    new PlayAnimation2DCutScene(GniazdoSzczurowConsts.Animations.zamkniecie31, CutsceneFlags.Default, Animation2DPlayMode.Backward),
                    new PlayAnimation2DCutScene(GniazdoSzczurowConsts.Animations.zamkniecie32, CutsceneFlags.Default, Animation2DPlayMode.Backward),
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_klapa,
                        CutsceneFlags.Default
                    ),
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Wajcha3Use)
                    )
                )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }

    /// <summary>
    /// Plaster pickup on L4. Footstep graphics are off during the grab and back on at its marker.
    /// Verb_PlasterUse fires and the Plaster UI entry is refreshed. The strumyk1 progress bar then
    /// runs to the end while strumyk2 starts without waiting. The tank group is aborted when Kaczka
    /// is in ItemSpawned state. CreateKaczkaTakeCutscene makes the mirror check on Plaster, so each
    /// pickup fills the small tank and fires Verb_MalyZbiornikPelny only when the other item is not
    /// in that state.
    /// </summary>
    private RootCutscene CreatePlasterTakeCutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L4,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.plasterTake, GniazdoSzczurowConsts.Objects.plasterTakeLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false)
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new ActorAnimation(1, 0, 0, 0.6f, 0,
                        CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs034,
                        new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseUp)
                    ),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_PlasterUse),
                    new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Plaster),
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs034,
                    CutsceneFlags.Blocker
                ),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true)
                )
            ),
            new ProgressBarCutScene(GniazdoSzczurowConsts.Animations.strumyk1,
                CutsceneFlags.Blocker,
                ProgressBarFlags.BOTTOM
            ),
            new ProgressBarCutScene(GniazdoSzczurowConsts.Animations.strumyk2,
                CutsceneFlags.Default,
                ProgressBarFlags.BOTTOM
            ),
            new ConditionalGroupCutscene(1, CutsceneFlags.Blocker, AdventureItemType.Kaczka, AbortConditionMode.AbortOnTrue, AdventureState.ItemSpawned,
                new BaseGroupCutscene(CutsceneFlags.Blocker,
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.zbiornikMalyWoda].animation, "napelniam"),
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_MalyZbiornikPelny)
                    ),
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                    ),
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs044,
                        CutsceneFlags.Blocker
                    ),
                    new CutsceneCommandGroup(
                        CutsceneFlags.FastForwardMarker,
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                    )
                )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }

    /// <summary>
    /// Short remark on L3 at the duck pickup point: Reksio walks there and plays one line. It fires
    /// no trigger and takes no save.
    /// </summary>
    private RootCutscene CreateGasnicaCutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L3,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.kaczkaTake, GniazdoSzczurowConsts.Objects.MainCamera)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_dod58,
                    CutsceneFlags.Blocker
                ),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                )
            )
        );
    }

    /// <summary>
    /// Duck pickup on L3. Reksio plays UseGround, Verb_KaczaUse fires and Kaczka is added to the
    /// UI. It then makes the same small-tank check as the plaster pickup, this time aborting when
    /// Plaster is in ItemSpawned state.
    /// </summary>
    private RootCutscene CreateKaczkaTakeCutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L3,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.kaczkaTake, GniazdoSzczurowConsts.Objects.kaczkaTakeLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new ActorAnimation(1, 0, 0, 0.4f, 0,
                        CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs035,
                        new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseGround)
                    ),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_KaczaUse),
                    new CutsceneCommand(CutsceneCommandType.AddItemUI, AdventureItemType.Kaczka),
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs035,
                    CutsceneFlags.Blocker
                ),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                )
            ),
            new ConditionalGroupCutscene(1, CutsceneFlags.Blocker, AdventureItemType.Plaster, AbortConditionMode.AbortOnTrue, AdventureState.ItemSpawned,
                new BaseGroupCutscene(CutsceneFlags.Blocker,
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.zbiornikMalyWoda].animation, "napelniam"),
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_MalyZbiornikPelny)
                    ),
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                    ),
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs044,
                        CutsceneFlags.Blocker
                    ),
                    new CutsceneCommandGroup(
                        CutsceneFlags.FastForwardMarker,
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                    )
                )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }

    /// <summary>
    /// First butterfly pickup on L5. The motylek1 collider object is deactivated, Verb_MotylekTake
    /// fires and the Motylek UI entry is refreshed. A two-line exchange follows once Reksio faces
    /// the camera, and footstep graphics, switched off at the start, are restored before the save.
    /// </summary>
    private RootCutscene CreateMotylekTakeCutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L5,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.motylekTake, GniazdoSzczurowConsts.Objects.motylekTakeLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false)
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new ActorAnimation(1, 0, 0, 0.4f, 0,
                        CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs030,
                        new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseGround)
                    ),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.motylek1].gameObject, false),
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_MotylekTake),
                    new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Motylek)
                )
            ),
            new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs030,
                    CutsceneFlags.Blocker
                ),
            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.ReksioObject, GniazdoSzczurowConsts.Objects.MainCamera)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            new SoundEventCutscene(
                SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.re_gs031,
                CutsceneFlags.Blocker
            ),
            new SoundEventCutscene(
                SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs032,
                CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker
            ),
            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }

    /// <summary>
    /// Scissors pickup on L3, the same shape as the butterfly pickup. The scissors collider object
    /// is deactivated, Verb_NozyczkiUse fires and the UI is refreshed, then a closing line plays
    /// with footstep graphics restored.
    /// </summary>
    private RootCutscene CreateNozyczkiTakeCutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L3,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.nozyczkiTake, GniazdoSzczurowConsts.Objects.nozyczkiTakeLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false)
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new ActorAnimation(0, 0, 0, 0.4f, 0,
                    CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs020,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseGround)
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.nozyczki].gameObject, false),
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_NozyczkiUse),
                    new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Nozyczki),
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs020,
                    CutsceneFlags.Blocker
                ),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                )
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.ReksioObject, GniazdoSzczurowConsts.Objects.MainCamera)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            new SoundEventCutscene(
                SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.re_gs021,
                CutsceneFlags.Blocker
            ),
            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }

    /// <summary>
    /// First of three gear-wheel uses, each on L4. Each one advances the gear and the cage root by
    /// one animation level (level1, level2, level3) and fires Verb_KrolKretowZjazd. Only this first
    /// use carries the five-line exchange before the turn. The lines after the first are marked
    /// FastForwardMarker, so skipping steps line by line.
    /// </summary>
    private RootCutscene CreateZebate1Cutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L4,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.koloZebateUse, GniazdoSzczurowConsts.Objects.koloZebateUseLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new IdleBlocker(-1, AdventureItemType.KrolKretow),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs023,
                    CutsceneFlags.Blocker
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.zz_gs024,
                    CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs025,
                    CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.zz_gs026,
                    CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs027,
                    CutsceneFlags.Blocker
                ),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                ),


                new ActorAnimation(0, 0, 0, 0.4f, 0,
                    CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs028,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
                ),

                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_kolozebate,
                    CutsceneFlags.Default
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs028,
                    CutsceneFlags.Blocker
                ),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                    new CutsceneCommand(CutsceneCommandType.PlayAnimation, Colliders[GniazdoSzczurowConsts.Colliders.kolo].animation, "level1")
                ),
                new BaseGroupCutscene(CutsceneFlags.Default,
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_lina_loop,
                        CutsceneFlags.Default
                    ),
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.PlayAnimation, SceneObjects[GniazdoSzczurowConsts.Objects.animationRootRexKlatka].animation, "level1")
                    ),
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_KrolKretowZjazd)
                    )
                )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }
    /// <summary>
    /// Second gear use: the same as the first without the dialogue, playing "level2" on the gear
    /// and the cage root.
    /// </summary>
    private RootCutscene CreateZebate2Cutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L4,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.koloZebateUse, GniazdoSzczurowConsts.Objects.koloZebateUseLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new IdleBlocker(-1, AdventureItemType.KrolKretow),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new ActorAnimation(0, 0, 0, 0.4f, 0,
                    CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs028,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_kolozebate,
                    CutsceneFlags.Default
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs028,
                    CutsceneFlags.Blocker
                ),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker, 
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                    new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.kolo].animation,"level2")
                ),
                new BaseGroupCutscene(CutsceneFlags.Default,
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_lina_loop,
                        CutsceneFlags.Default
                    ),
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.PlayAnimation, SceneObjects[GniazdoSzczurowConsts.Objects.animationRootRexKlatka].animation, "level2")
                    ),
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_KrolKretowZjazd)
                    )
                )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }

    /// <summary>
    /// Third gear use: the same as the second with "level3". It also fires Verb_KrolKretowZjechal
    /// after Verb_KrolKretowZjazd.
    /// </summary>
    private RootCutscene CreateZebate3Cutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L4,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.koloZebateUse, GniazdoSzczurowConsts.Objects.koloZebateUseLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new IdleBlocker(-1, AdventureItemType.KrolKretow),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new ActorAnimation(0, 0, 0, 0.4f, 0,
                    CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs028,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_kolozebate,
                    CutsceneFlags.Default
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs028,
                    CutsceneFlags.Blocker
                ),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                    new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.kolo].animation, "level3")
                ),
                new BaseGroupCutscene(CutsceneFlags.Default,
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_lina_loop,
                        CutsceneFlags.Default
                    ),
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.PlayAnimation, SceneObjects[GniazdoSzczurowConsts.Objects.animationRootRexKlatka].animation, "level3")
                    ),
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_KrolKretowZjazd),
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_KrolKretowZjechal)

                    )
                )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }

    /// <summary>
    /// Called by name from CreateUwalniaKrolaCutscene through InvokeMethodCutscene, so the string
    /// there must match this method's name.
    /// </summary>
    void odlaczenieLiny()
    {
        lina.parent = rootFinished;
    }

    /// <summary>
    /// Combining the duck with the plaster. Verb_KaczkaPlasterMix fires at once. Reksio walks to
    /// his own position facing the camera, plays TakeMiddle and commits the Kaczka item use before
    /// the line and the save. No path id is given, so it plays wherever Reksio stands.
    /// </summary>
    private RootCutscene CreateMixKaczkaPlasterCutscene(int id)
    {
        return new RootCutscene(
            id,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_KaczkaPlasterMix)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.ReksioObject, GniazdoSzczurowConsts.Objects.MainCamera)
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.TakeMiddle)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.CommitAdventoryItemUse, AdventureItemType.Kaczka)
            ),
            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            new SoundEventCutscene(
                SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs041,
                CutsceneFlags.Blocker
            ),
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
    /// Draining the shaft from path L1_P. The valve's 2D zawor animation and Reksio's UseGround run
    /// together. The shaft then plays "oprozniam", wodaDol1 is shown, Verb_ZaworDolnyUse fires and
    /// the wodaDol2 progress bar runs, with a 2 s hold. Afterwards wodaDol1 is hidden and wodaDol2
    /// is reset to 0, so a later drain starts from an empty bar.
    /// </summary>
    private RootCutscene CreateZbiornikOprozniamCutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L1_P,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.zaworUse, GniazdoSzczurowConsts.Objects.zaworUseLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new BaseGroupCutscene(
                    CutsceneFlags.Blocker,
                    new ActorAnimation(1, 0, 0, 0.4f, 0,
                        CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs043,
                        new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseGround)
                    ),
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_zawor,
                        CutsceneFlags.Default
                    ),
                    new PlayAnimation2DCutScene(GniazdoSzczurowConsts.Animations.zawor,
                        CutsceneFlags.Default, Animation2DPlayMode.Forward
                    )
                ),
                new BaseGroupCutscene(CutsceneFlags.Blocker,
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.wodaSzyb].animation, "oprozniam"),
                        new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, ManagerScript.CurrentScene.Animations[GniazdoSzczurowConsts.Animations.wodaDol1].gameObject, true),
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ZaworDolnyUse)
                    ),
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_spuszczanie,
                        CutsceneFlags.Default
                    ),
                    new ProgressBarCutScene(
                        GniazdoSzczurowConsts.Animations.wodaDol2,
                        CutsceneFlags.Default,
                        ProgressBarFlags.BOTTOM
                    )
                ),
                new TimeBlocker(2f)
           ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, ManagerScript.CurrentScene.Animations[GniazdoSzczurowConsts.Animations.wodaDol1].gameObject, false),
                new CutsceneCommand(CutsceneCommandType.SetProgress, GniazdoSzczurowConsts.Animations.wodaDol2, 0f, ProgressBarFlags.BOTTOM),
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            new SoundEventCutscene(
                SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs043,
                CutsceneFlags.Blocker
            ),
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
    /// Filling the shaft from L2_P at the butterfly valve. After Reksio's line the shaft
    /// "napelniam", the two wodaSzyb 2D loops, the stream and the small tank's "oprozniam" all
    /// start in one command group, and Verb_ZbiornikMotylek fires. The loops are then stopped and
    /// hidden, and the small tank plays "napelniam".
    /// </summary>
    private RootCutscene CreateZbiornikNapelniamCutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L2_P,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.motylekUse, GniazdoSzczurowConsts.Objects.motylekUseLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new ActorAnimation(1, 0, 0, 0.4f, 0,
                    CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs047,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseGround)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_zawor,
                    CutsceneFlags.Default
                ),
                new TimeBlocker(0.4f),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_napelnianie,
                    CutsceneFlags.Default
                ),

                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs047,
                    CutsceneFlags.Blocker
                ),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                    new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.wodaSzyb].animation, "napelniam"),
                    new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, ManagerScript.CurrentScene.Animations[GniazdoSzczurowConsts.Animations.wodaSzyb1].gameObject, true),
                    new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, ManagerScript.CurrentScene.Animations[GniazdoSzczurowConsts.Animations.wodaSzyb2].gameObject, true),
                    new CutsceneCommand(CutsceneCommandType.PlayAnimation2D, ManagerScript.CurrentScene.Animations[GniazdoSzczurowConsts.Animations.wodaSzyb1], AnimationEvents.GniazdoSzczurow.scena.wodaszyb1),
                    new CutsceneCommand(CutsceneCommandType.PlayAnimation2D, ManagerScript.CurrentScene.Animations[GniazdoSzczurowConsts.Animations.wodaSzyb2], AnimationEvents.GniazdoSzczurow.scena.wodaszyb2),
                    new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.strumienWodaSzyb].animation, "napelniam"),
                    new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.zbiornikMalyWoda].animation, "oprozniam"),
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ZbiornikMotylek)
                        )
                ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.StopAnimation2D, ManagerScript.CurrentScene.Animations[GniazdoSzczurowConsts.Animations.wodaSzyb1], AnimationEvents.GniazdoSzczurow.scena.wodaszyb1),
                new CutsceneCommand(CutsceneCommandType.StopAnimation2D, ManagerScript.CurrentScene.Animations[GniazdoSzczurowConsts.Animations.wodaSzyb2], AnimationEvents.GniazdoSzczurow.scena.wodaszyb2),
                new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, ManagerScript.CurrentScene.Animations[GniazdoSzczurowConsts.Animations.wodaSzyb1].gameObject, false),
                new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, ManagerScript.CurrentScene.Animations[GniazdoSzczurowConsts.Animations.wodaSzyb2].gameObject, false),
                new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.zbiornikMalyWoda].animation, "napelniam")
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }
    /// <summary>
    /// Valve use with no water change. Reksio's line is answered by the king with the GadaWoda clip
    /// after the king is idle. It fires no trigger and takes no save.
    /// </summary>
    private RootCutscene CreateNapelnianieBezKaczkiCutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L2_P,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.motylekUse, GniazdoSzczurowConsts.Objects.motylekUseLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new IdleBlocker(-1, AdventureItemType.KrolKretow),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new ActorAnimation(1, 0, 0, 0, 0,
                        CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs048,
                        new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseGround)
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs048,
                    CutsceneFlags.Blocker
                ),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                )
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new ActorAnimation(2, 0, 0, 0, 0,
                        CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs049,
                        new AnimationClipInfo(AdventureItemType.KrolKretow, KrolAnimations.GadaWoda)
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs049,
                    CutsceneFlags.Blocker
                ),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                )
            )
        );
    }
    /// <summary>
    /// The same water sequence as CreateZbiornikNapelniamCutscene. Verb_KrolPlywa fires after the
    /// loops are stopped, then a save.
    /// </summary>
    private RootCutscene CreateNapelnianieZKaczkaCutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L2_P,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.motylekUse, GniazdoSzczurowConsts.Objects.motylekUseLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new ActorAnimation(1, 0, 0, 0.4f, 0,
                        CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs047,
                        new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseGround)
                ), 
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_zawor,
                    CutsceneFlags.Default
                ),
                new TimeBlocker(0.4f),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_napelnianie,
                    CutsceneFlags.Default
                ),

                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs047,
                    CutsceneFlags.Blocker
                ),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                    new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.wodaSzyb].animation, "napelniam"),
                    new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, ManagerScript.CurrentScene.Animations[GniazdoSzczurowConsts.Animations.wodaSzyb1].gameObject, true),
                    new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, ManagerScript.CurrentScene.Animations[GniazdoSzczurowConsts.Animations.wodaSzyb2].gameObject, true),
                    new CutsceneCommand(CutsceneCommandType.PlayAnimation2D, ManagerScript.CurrentScene.Animations[GniazdoSzczurowConsts.Animations.wodaSzyb1], AnimationEvents.GniazdoSzczurow.scena.wodaszyb1),
                    new CutsceneCommand(CutsceneCommandType.PlayAnimation2D, ManagerScript.CurrentScene.Animations[GniazdoSzczurowConsts.Animations.wodaSzyb2], AnimationEvents.GniazdoSzczurow.scena.wodaszyb2),
                    new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.strumienWodaSzyb].animation, "napelniam"),
                    new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.zbiornikMalyWoda].animation, "oprozniam"),
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ZbiornikMotylek)
                        )
                ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.StopAnimation2D, ManagerScript.CurrentScene.Animations[GniazdoSzczurowConsts.Animations.wodaSzyb1], AnimationEvents.GniazdoSzczurow.scena.wodaszyb1),
                new CutsceneCommand(CutsceneCommandType.StopAnimation2D, ManagerScript.CurrentScene.Animations[GniazdoSzczurowConsts.Animations.wodaSzyb2], AnimationEvents.GniazdoSzczurow.scena.wodaszyb2),
                new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, ManagerScript.CurrentScene.Animations[GniazdoSzczurowConsts.Animations.wodaSzyb1].gameObject, false),
                new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, ManagerScript.CurrentScene.Animations[GniazdoSzczurowConsts.Animations.wodaSzyb2].gameObject, false),
                new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.zbiornikMalyWoda].animation, "napelniam"),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_KrolPlywa)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }
    /// <summary>
    /// Fitting the butterfly onto the pipe at the L2_P valve. The motylek2 collider's renderer is
    /// enabled, then Verb_MotylekRuraFix fires and Motylek is removed from the UI at the marker.
    /// </summary>
    private RootCutscene CreateMotylRuraMix(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L2_P,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.motylekUse, GniazdoSzczurowConsts.Objects.motylekUseLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new ActorAnimation(1, 0, 0, 0.4f, 0,
                    CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs046,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseGround)
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableRenderer, ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.motylek2].renderer, true),
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                    ),
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs046,
                        CutsceneFlags.Blocker
                    ),
                    new CutsceneCommandGroup(
                        CutsceneFlags.FastForwardMarker,
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_MotylekRuraFix),
                        new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.Motylek)
                    )
                ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }
    /// <summary>
    /// Pumping the duck at the compressor on L1_P. After Reksio's line the gauge plays "wskazowka"
    /// and Verb_KaczkaPompowanie fires. The Kaczka UI entry is then refreshed before the save.
    /// </summary>
    private RootCutscene CreateKompresorPompuje(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L1_P,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.kompresorUse, GniazdoSzczurowConsts.Objects.kompresorUseLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new BaseGroupCutscene(CutsceneFlags.Blocker,
                    new ActorAnimation(1, 0, 0, 0.4f, 0,
                            CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                            SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs042,
                            new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseGround)
                    ),
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_kaczkaR,
                        CutsceneFlags.Default
                    ),
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                    ),
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs042,
                        CutsceneFlags.Blocker
                    ),
                    new CutsceneCommandGroup(
                        CutsceneFlags.FastForwardMarker,
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                        new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.animationWskazowka].animation, "wskazowka"),
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_KaczkaPompowanie)
                    )
                )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Kaczka)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }
    /// <summary>
    /// Compressor refusal on L1_P: Reksio plays Disagree with one line. It changes no state and
    /// takes no save.
    /// </summary>
    private RootCutscene CreateKompresorCutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L1_P,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.kompresorUse, GniazdoSzczurowConsts.Objects.kompresorUseLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new ActorAnimation(1, 0, 0, 0.4f, 0,
                        CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs036,
                        new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Disagree)
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs036,
                    CutsceneFlags.Blocker
                ),
                    new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                    )
                )
        );
    }
    /// <summary>
    /// The duck flies off at the compressor. Kaczka is removed from the UI at the start. The gauge
    /// plays twice with lines between, each time with the kaczkaR sound, and the Kaczka entry is
    /// refreshed at the end. No quick-save follows.
    /// </summary>
    private RootCutscene CreateKaczkaUlatujeCutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L1_P,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.kompresorUse, GniazdoSzczurowConsts.Objects.kompresorUseLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.Kaczka)
                ),
                    new ActorAnimation(1, 0, 0, 0.4f, 0,
                        CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs037,
                        new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseGround)
                    ),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs037,
                    CutsceneFlags.Blocker
                ),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                    new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.animationWskazowka].animation, "wskazowka")
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_kaczkaR,
                    CutsceneFlags.Default
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.po_gs038,
                    CutsceneFlags.Blocker
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs039,
                    CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker
                ),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                    new CutsceneCommand(CutsceneCommandType.PlayAnimation, ManagerScript.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.animationWskazowka].animation, "wskazowka")
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_kaczkaR,
                    CutsceneFlags.Default
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.po_gs040,
                    CutsceneFlags.Blocker
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Kaczka)
                )
            )
        );
    }
    /// <summary>
    /// Talking to the king from L5. Reksio walks toward the king, the cutscene waits for the king
    /// to be idle, and one line plays through CutsceneHelpers.KrolSpeechCutscene.
    /// </summary>
    private RootCutscene CreateKrolGada1Cutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L5,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.ReksioObject, GniazdoSzczurowConsts.Objects.KrolObject)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new IdleBlocker(-1, AdventureItemType.KrolKretow),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            CutsceneHelpers.KrolSpeechCutscene(SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs015, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            )
        );
    }

    /// <summary>
    /// The L4 version of talking to the king. The king's SmeciStoi clip also plays, without
    /// blocking, before the same line.
    /// </summary>
    private RootCutscene CreateKrolGada2Cutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L4,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.ReksioObject, GniazdoSzczurowConsts.Objects.KrolObject)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new IdleBlocker(-1, AdventureItemType.KrolKretow),
            new ActorAnimation(1, 0, 0, 0, 0,
                    CutsceneFlags.Default,
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs015,
                    new AnimationClipInfo(AdventureItemType.KrolKretow, KrolAnimations.SmeciStoi)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            CutsceneHelpers.KrolSpeechCutscene(SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs015, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            )
        );
    }

    /// <summary>
    /// The L3 version: SmeciStoi plus the same line.
    /// </summary>
    private RootCutscene CreateKrolGada3Cutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L3,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.ReksioObject, GniazdoSzczurowConsts.Objects.KrolObject)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new IdleBlocker(-1, AdventureItemType.KrolKretow),
            new ActorAnimation(1, 0, 0, 0, 0,
                    CutsceneFlags.Default,
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs015,
                    new AnimationClipInfo(AdventureItemType.KrolKretow, KrolAnimations.SmeciStoi)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            CutsceneHelpers.KrolSpeechCutscene(SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs015, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            )
        );
    }

    /// <summary>
    /// The L2_L version: SmeciStoi plus the same line.
    /// </summary>
    private RootCutscene CreateKrolGada4Cutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L2_L,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.ReksioObject, GniazdoSzczurowConsts.Objects.KrolObject)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new IdleBlocker(-1, AdventureItemType.KrolKretow),
            new ActorAnimation(1, 0, 0, 0, 0,
                    CutsceneFlags.Default,
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs015,
                    new AnimationClipInfo(AdventureItemType.KrolKretow, KrolAnimations.SmeciStoi)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            CutsceneHelpers.KrolSpeechCutscene(SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs015, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            )
        );
    }

    /// <summary>
    /// Conversation on L5. The leading condition on "Rozmowa" aborts the whole cutscene when the
    /// king reports it true. Otherwise five exchanges play, each in its own skippable block with
    /// fast-forward re-enabled at its start. The last one fires Verb_Use before the save.
    /// </summary>
    private RootCutscene CreateRozmowaKrolReksioCutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L5,
            CutsceneFlags.Blocker,
            new ConditionalGroupCutscene(0, CutsceneFlags.Blocker,
                                                AdventureItemType.KrolKretow,
                                                InvokeObjectType.AdventureObject,
                                                AbortConditionMode.AbortOnTrue,
                                                "Rozmowa"
            ),// sprawdza czy nie bylismy juz tutaj
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.ReksioObject, GniazdoSzczurowConsts.Objects.KrolObject)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new IdleBlocker(-1, AdventureItemType.KrolKretow),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new BaseGroupCutscene(CutsceneFlags.Blocker,
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                    ),
                    new ActorAnimation(CutsceneFlags.DontRepeat,
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.re_gs006,
                        new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
                    ),
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.re_gs006,
                        CutsceneFlags.Blocker
                    ),
                    new ActorAnimation(CutsceneFlags.DontRepeat,
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs007,
                        new AnimationClipInfo(AdventureItemType.KrolKretow, KrolAnimations.SmeciStoi)
                    ),
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs007,
                        CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker
                    ),
                    new CutsceneCommandGroup(
                        CutsceneFlags.FastForwardMarker,
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                    )
                ),
                new BaseGroupCutscene(CutsceneFlags.Blocker,
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                    ),
                    new ActorAnimation(CutsceneFlags.DontRepeat,
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.re_gs008,
                        new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
                    ),
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.re_gs008,
                        CutsceneFlags.Blocker
                    ),
                    new ActorAnimation(CutsceneFlags.DontRepeat,
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs009,
                        new AnimationClipInfo(AdventureItemType.KrolKretow, KrolAnimations.SmeciStoi)
                    ),
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs009,
                        CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker
                    ),
                    new CutsceneCommandGroup(
                        CutsceneFlags.FastForwardMarker,
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                    )
                ),
                new BaseGroupCutscene(CutsceneFlags.Blocker,
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                    ),
                    new ActorAnimation(CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.re_gs010,
                        new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
                    ),
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.re_gs010,
                        CutsceneFlags.Blocker
                    ),
                    new ActorAnimation(CutsceneFlags.DontRepeat,
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs011,
                        new AnimationClipInfo(AdventureItemType.KrolKretow, KrolAnimations.SmeciStoi)
                    ),
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs011,
                        CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker
                    ),
                    new CutsceneCommandGroup(
                        CutsceneFlags.FastForwardMarker,
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                    )
                ),
                new BaseGroupCutscene(CutsceneFlags.Blocker,
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                    ),
                    new ActorAnimation(CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.re_gs012,
                        new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
                    ),
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.re_gs012,
                        CutsceneFlags.Blocker
                    ),
                    new ActorAnimation(CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs013,
                        new AnimationClipInfo(AdventureItemType.KrolKretow, KrolAnimations.SmeciStoi)
                    ),
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs013,
                        CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker
                    ),
                    new CutsceneCommandGroup(
                        CutsceneFlags.FastForwardMarker,
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                    )
                ),
                new BaseGroupCutscene(CutsceneFlags.Blocker,
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                    ),
                    new ActorAnimation(CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.re_gs014,
                        new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
                    ),
                    new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.re_gs014,
                        CutsceneFlags.Blocker
                    ),
                    new CutsceneCommandGroup(
                        CutsceneFlags.FastForwardMarker,
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Use)
                    )
                )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }
    /// <summary>
    /// Freeing attempt at the hole on L2_L. Reksio plays UseMiddle while the king answers with one
    /// line and SmeciStoi. It fires no trigger and takes no save.
    /// </summary>
    private RootCutscene CreateUwalniaKrolaProbaCutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L2_L,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.otworUse, GniazdoSzczurowConsts.Objects.otworUseLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new IdleBlocker(-1, AdventureItemType.KrolKretow),
            new BaseGroupCutscene(CutsceneFlags.Blocker,

                new ActorAnimation(CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs050,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                ),
                new ActorAnimation(CutsceneFlags.DontRepeat,
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs050,
                    new AnimationClipInfo(AdventureItemType.KrolKretow, KrolAnimations.SmeciStoi)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs050,
                    CutsceneFlags.Blocker
                ),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                )
            )
        );
    }

    /// <summary>
    /// The king turns down the duck at the hole on L2_L: one line from Reksio and one from the
    /// king. It fires no trigger and takes no save.
    /// </summary>
    private RootCutscene CreateKrolOdrzucaKaczkeCutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L2_L,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.otworUse, GniazdoSzczurowConsts.Objects.otworUseLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new IdleBlocker(-1, AdventureItemType.KrolKretow),
            new BaseGroupCutscene(CutsceneFlags.Blocker,

                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                ),
                new ActorAnimation(CutsceneFlags.DontRepeat,
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.re_gs056,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.re_gs056,
                    CutsceneFlags.Blocker
                ),
                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs057,
                    new AnimationClipInfo(AdventureItemType.KrolKretow, KrolAnimations.SmeciStoi)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs057,
                    CutsceneFlags.Blocker
                ),
                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                )
            )
        );
    }
    /// <summary>
    /// Final freeing at the hole. After Reksio's line, odlaczenieLiny reparents the rope and the
    /// scissors leave the UI. The cage root then plays "upadek" while the king plays Spada, and
    /// odlaczenieKlatki reparents the cage pieces. A four-line exchange follows, and
    /// Verb_KrolKretowUwolniony fires before the save.
    /// </summary>
    private RootCutscene CreateUwalniaKrolaCutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L2_L,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.otworUse, GniazdoSzczurowConsts.Objects.otworUseLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new IdleBlocker(-1, AdventureItemType.KrolKretow),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                ),
                new ActorAnimation(CutsceneFlags.DontRepeat,
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs051,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs051,
                    CutsceneFlags.Blocker
                )
            ),

            new InvokeMethodCutscene(1, FindObjectOfType(typeof(GniazdoSzczurow)), "odlaczenieLiny", InvokeObjectType.NetObject, null),
            //------------PRZECIECIE LINY--------------

            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.Nozyczki)
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new BaseGroupCutscene(CutsceneFlags.Blocker,
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.PlayAnimation, SceneObjects[GniazdoSzczurowConsts.Objects.animationRootRexKlatka].animation, "upadek")
                    )
                ),
                new ActorAnimation(2, CutsceneFlags.Blocker   | CutsceneFlags.DontRepeat,
                    new AnimationClipInfo(AdventureItemType.KrolKretow, KrolAnimations.Spada)
                ),
                new InvokeMethodCutscene(3, FindObjectOfType(typeof(GniazdoSzczurow)), "odlaczenieKlatki", InvokeObjectType.NetObject, null),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.snd_gszcz_zwody,
                    CutsceneFlags.Default
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                ),
                new ActorAnimation(CutsceneFlags.DontRepeat,
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs052,
                    new AnimationClipInfo(AdventureItemType.KrolKretow, KrolAnimations.SmeciStoi)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs052,
                    CutsceneFlags.Blocker
                ),
                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.re_gs053,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.re_gs053,
                    CutsceneFlags.Blocker
                ),
                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs054,
                    new AnimationClipInfo(AdventureItemType.KrolKretow, KrolAnimations.SmeciStoi)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs054,
                    CutsceneFlags.Blocker
                ),
                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.re_gs055,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.re_gs055,
                    CutsceneFlags.Blocker
                ),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_KrolKretowUwolniony)
                )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }
    /// <summary>
    /// Giving the duck to the king. After two exchanges the thrown duck object is shown playing
    /// "rzuca" for 0.6 s and the king's duck renderer is enabled. The thrown object is then hidden.
    /// podlaczeniePodWode attaches the king to the water bone, the king speaks, and Kaksa leaves
    /// the UI as Verb_KrolKretowZKaczka fires.
    /// </summary>
    private RootCutscene CreateReksioDajeKaczkeCutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L2_L,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.otworUse, GniazdoSzczurowConsts.Objects.otworUseLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new IdleBlocker(-1, AdventureItemType.KrolKretow),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new ActorAnimation(CutsceneFlags.DontRepeat,
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.re_gs058,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.re_gs058,
                    CutsceneFlags.Blocker
                ),
                new ActorAnimation(CutsceneFlags.DontRepeat,
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs059,
                    new AnimationClipInfo(AdventureItemType.KrolKretow, KrolAnimations.SmeciStoi)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs059,
                    CutsceneFlags.Blocker
                )
                ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new ActorAnimation(CutsceneFlags.DontRepeat,
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.re_gs060,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.re_gs060,
                    CutsceneFlags.Blocker
                ),
                new ActorAnimation(CutsceneFlags.DontRepeat,
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs061,
                    new AnimationClipInfo(AdventureItemType.KrolKretow, KrolAnimations.SmeciStoi)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs061,
                    CutsceneFlags.Blocker
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, SceneObjects[GniazdoSzczurowConsts.Objects.kaczkaReksio], true),
                    new CutsceneCommand(CutsceneCommandType.EnableRenderer, kaczkaKrol.renderer, true),
                    new CutsceneCommand(CutsceneCommandType.PlayAnimation, SceneObjects[GniazdoSzczurowConsts.Objects.kaczkaReksio].animation, "rzuca")
                ),
                new TimeBlocker(0.6f),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableRenderer, kaczkaKrol.renderer, true),
                    new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, SceneObjects[GniazdoSzczurowConsts.Objects.kaczkaReksio], false)
                ),
                new ActorAnimation(CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs061,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
                ),
                new InvokeMethodCutscene(
                    1, FindObjectOfType(typeof(GniazdoSzczurow)),
                    "podlaczeniePodWode",
                    InvokeObjectType.NetObject,
                    null
                ),
                CutsceneHelpers.KrolSpeechCutscene(SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs062, CutsceneFlags.Blocker),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.Kaczka),
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_KrolKretowZKaczka)
                )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }
    /// <summary>
    /// Ending cutscene. szukanieStop runs first so the rat check stays off for the rest of the
    /// scene. After two lines the camera fades out following the king and the location switches to
    /// Epizod.
    /// </summary>
    private RootCutscene CreateKrolNaWolnosciCutscene(int id)
    {
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L2_L,
            CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Reksio,
                new NPCWalkInfo(GniazdoSzczurowConsts.Objects.otworUse, GniazdoSzczurowConsts.Objects.otworUseLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new InvokeMethodCutscene(
                     1, FindObjectOfType(typeof(GniazdoSzczurow)),
                     "szukanieStop",
                     InvokeObjectType.NetObject,
                     null
                 ),
            new IdleBlocker(-1, AdventureItemType.KrolKretow),
            new BaseGroupCutscene(CutsceneFlags.Blocker,

                new ActorAnimation(CutsceneFlags.DontRepeat,
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.re_gs063,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.re_gs063,
                    CutsceneFlags.Blocker
                ),
                new SoundEventCutscene(
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs064,
                    CutsceneFlags.Default
                ),
                new ActorAnimation(CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                    SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.kk_gs064,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
                )
                ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.KrolKretow, FadeType.FadeOut)
            ),
            new CameraFadeCutscene(FadeType.FadeOut),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetLocation, Location.Epizod)
            )
        );
    }
    #endregion
    #endregion

    /// <summary>
    /// Called by name from the freeing cutscene. The king's IdleBehaviourScript must be a
    /// CutsceneIdleBehaviour, because the result of the "as" cast is dereferenced directly.
    /// </summary>
    void odlaczenieKlatki()
    {
        for (int i = 0; i < klatka.Length; i++)
        {
            klatka[i].parent = rootFinished;
        }
        (ManagerScript.GetAdventureNPC(AdventureItemType.KrolKretow).IdleBehaviourScript as CutsceneIdleBehaviour).Enabled = false;
    }
    /// <summary>
    /// Called by name from the duck-giving cutscene. It shows the king's duck, switches the king's
    /// animation to IdleWoda and re-parents the king under wodaBone at a fixed local offset.
    /// </summary>
    void podlaczeniePodWode()
    {
        kaczkaKrol.GetComponent<Renderer>().enabled = true;
        // Stop comes before Play so IdleWoda replaces whatever clip the king was playing.
        UnityEngine.Animation animacjaKrola = ManagerScript.GetAdventureNPC(AdventureItemType.KrolKretow).AnimationObject.animation;
        animacjaKrola.Stop();
        animacjaKrola.Play(KrolAnimations.IdleWoda);
        SceneObjects[GniazdoSzczurowConsts.Objects.KrolObject].transform.parent = wodaBone;
        // The offset applies in wodaBone's local space, so the king follows the water bone from
        // then on.
        SceneObjects[GniazdoSzczurowConsts.Objects.KrolObject].transform.localPosition = new Vector3(0, 0, -1.7f);
    }

    /// <summary>
    /// Caches the rat and Reksio NPCs and their transforms for the per-frame capture check, and
    /// switches the search on.
    /// </summary>
    void InitSzczurSzuka()
    {
        szczur = ManagerScript.FindItem(AdventureItemType.StraznikSzczur) as AdventureNPC;
        reksio = ManagerScript.FindItem(AdventureItemType.Reksio) as Reksio;

        szczurTransfrom = szczur.NPCObject.transform;
        reksioTransform = reksio.NPCObject.transform;
        szukamReksia = true;
    }

    /// <summary>
    /// Catches Reksio. It stops whatever player and rat cutscenes it can and picks a spot near
    /// Reksio for the rat. It then builds and queues a capture cutscene followed by the module
    /// restart.
    /// </summary>
    void ReksioZlapany()
    {
        // Cleared first so the capture check does not call this method again while the capture is
        // being set up.
        szukamReksia = false;

        // A player cutscene that allows breaking is stopped.
        if (CutsceneScript.IsPlaying && CutsceneScript.CanBreakCurrent)
        {
            CutsceneScript.StopCutscene();
        }

        // A cutscene that cannot be broken is still playing, so the search is switched back on and
        // the capture is tried again on a later check.
        if (CutsceneScript.IsPlaying && !CutsceneScript.CanBreakCurrent)
        {
            szukamReksia = true;
            return;
        }

        // Attaches the refill handler, then empties the rat's queue and stops its current
        // cutscene.
        if (SzczurCutsceneScript.IsPlaying)
        {
            SzczurCutsceneScript.Finished += SzczurCutsceneScript_Finished1;
            SzczurCutsceneScript.CancelQueue();
            SzczurCutsceneScript.StopCutscene();
        }

        // Halts Reksio and detaches anything he holds before the capture cutscene moves him.
        reksio.Stop();
        reksio.DetachObject();

        // teleportowanie Reksia dalej od Szczura
        Vector3 freeSpot = Vector3.zero;

        // A spot is searched only when Reksio is more than 6 units from the rat. Ten points on a
        // circle of radius 6 around Reksio, 36 degrees apart (angle i*2π/10), are tested with the
        // rat's Searcher. Of the reachable points, the one nearest the rat wins. Example: i = 3
        // tests angle 108 degrees, at offset (cos, 0, sin) * 6 from Reksio.
        if (Vector3.Distance(reksioTransform.position, szczurTransfrom.position) > 6f)
        {
            Vector3 center = reksioTransform.position;

            float testRadius = 6f;
            // Starts at infinity so the first reachable point always becomes the best candidate.
            float bestDistance = float.PositiveInfinity;

            for (int i = 0; i < 10; i++)
            {
                // sprawdzanie co 36 stopni
                float ang = i * Mathf.PI * 2f / 10f;

                // tworzenie testowej pozycji
                Vector3 test = center + new Vector3(Mathf.Cos(ang), 0, Mathf.Sin(ang)) * testRadius;

                // testowanie czy reksio moze sie ruszac
                if (szczur.Searcher.CanMoveActor(test))
                {
                    // Distance to the rat decides among the reachable points, not distance to
                    // Reksio.
                    float newDist = Vector3.Distance(test, szczurTransfrom.position);
                    if (newDist < bestDistance)
                    {
                        bestDistance = newDist;
                        freeSpot = test;
                    }
                }
            }
        }

        // Vector3.zero means no spot was chosen: Reksio was within 6 units or no test point was
        // reachable. The rat's own position is used instead.
        if (freeSpot == Vector3.zero)
        {
            freeSpot = szczurTransfrom.position;
        }

        // Capture sequence. The rat and Reksio move together using freeSpot and Reksio's current
        // position. The rat speaks two lines with Talk and Bron. Reksio's ReceDoGory and the rat's
        // Bron are set to loop and replayed. The camera fades with value 10 while a last line
        // plays, and the cutscene waits for event 10.
        RootCutscene zlapanieReksia = new RootCutscene(
            GniazdoSzczurowConsts.Cutscenes.zlapanie_reksia,
            CutsceneFlags.Blocker,
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetBreak, false)
                ),
                new BaseGroupCutscene(
                     CutsceneFlags.Blocker,
                     new NPCMoveCutscene(AdventureItemType.StraznikSzczur, new NPCWalkInfo(freeSpot, reksioTransform.position,1)),
                         new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(reksioTransform.position, freeSpot, 0))
                     ),
                new BaseGroupCutscene(
                     CutsceneFlags.Blocker,
                     new ActorAnimation(
                               CutsceneFlags.DontRepeat,
                               SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.zz_gs016,
                               new AnimationClipInfo(AdventureItemType.StraznikSzczur, SzczurAnimations.Talk)
                           ),
                       new SoundEventCutscene(
                               SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.zz_gs016,
                               CutsceneFlags.Blocker
                           ),
                       new ActorAnimation(
                               CutsceneFlags.DontRepeat,
                               SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.zz_gs018,
                               new AnimationClipInfo(AdventureItemType.StraznikSzczur, SzczurAnimations.Bron)
                           ),
                       new SoundEventCutscene(
                               SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.zz_gs018,
                               CutsceneFlags.Blocker
                           )
                     ),
                new ActorAnimation(
                           CutsceneFlags.DontRepeat,
                           new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.ReceDoGory)
                   ),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetAnimationWrap, AdventureItemType.Reksio, ReksioAnimations.ReceDoGory, WrapMode.Loop),
                    new CutsceneCommand(CutsceneCommandType.SetAnimationWrap, AdventureItemType.StraznikSzczur, SzczurAnimations.Bron, WrapMode.Loop),
                    new CutsceneCommand(CutsceneCommandType.PlayAnimation, AdventureItemType.Reksio, ReksioAnimations.ReceDoGory),
                    new CutsceneCommand(CutsceneCommandType.PlayAnimation, AdventureItemType.StraznikSzczur, SzczurAnimations.Bron)
                   ),
                new CameraFadeCutscene(10, FadeType.FadeOut, CutsceneFlags.Default),
                new SoundEventCutscene(
                        SoundSystemEvents.GniazdoSzczurowSpeech.GniazdoSzczurow.na_gs019,
                        CutsceneFlags.Blocker
                     ),
                new EventBlocker(-1, false, new int[] { 10 })
        );

        // Rebuilt on every capture because freeSpot and Reksio's position differ each time.
        // UpdateCutscenes stores it under zlapanie_reksia before it is queued.
        CutsceneScript.UpdateCutscenes(new RootCutscene[] { zlapanieReksia });

        CutsceneScript.QueueCutscene(GniazdoSzczurowConsts.Cutscenes.zlapanie_reksia);
        // The restart follows the capture. It puts Reksio back at rexStart and resets the rat's
        // queue.
        CutsceneScript.QueueCutscene(GniazdoSzczurowConsts.Cutscenes.restart_modulu);
    }

    /// <summary>
    /// Module restart. Reksio is teleported to rexStart on surface 0 with camera and fade follow.
    /// ResetGniazdoSzczurow and szukanieStart are called by name, then the camera fades in.
    /// </summary>
    RootCutscene CreateRestartCutscene(int id)
    {
        return new RootCutscene(
            id,
            CutsceneFlags.Default,
            new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                    new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Reksio, 0, GniazdoSzczurowConsts.Objects.rexStart),
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, ZsypConsts.Objects.ReksioObject, true),
                    new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Reksio)
                ),
            new InvokeMethodCutscene(1, FindObjectOfType(typeof(GniazdoSzczurow)),
                "ResetGniazdoSzczurow",
                InvokeObjectType.NetObject,
                null
            ),
            new InvokeMethodCutscene(1, FindObjectOfType(typeof(GniazdoSzczurow)),
                "szukanieStart",
                InvokeObjectType.NetObject,
                null
            ),
            new CameraFadeCutscene(FadeType.FadeIn)
        );
    }

    /// <summary>
    /// Called by name from the restart cutscene. Finished1 is detached while the queue is cancelled
    /// and rebuilt, then attached once again, so it does not stay subscribed twice.
    /// </summary>
    void ResetGniazdoSzczurow()
    {
        SzczurCutsceneScript.Finished -= SzczurCutsceneScript_Finished1;

        SzczurCutsceneScript.CancelQueue();

        // Plays the placement cutscene 1 to put the rat back at its start point before the round
        // is queued.
        SzczurCutsceneScript.PlayCutsceneOnce(1);

        // One full round in the same order as queueTab without its leading 1.
        SzczurCutsceneScript.QueueCutscene(25);
        SzczurCutsceneScript.QueueCutscene(50);
        SzczurCutsceneScript.QueueCutscene(53);
        SzczurCutsceneScript.QueueCutscene(31);
        SzczurCutsceneScript.QueueCutscene(34);
        SzczurCutsceneScript.QueueCutscene(40);
        SzczurCutsceneScript.QueueCutscene(42);
        SzczurCutsceneScript.QueueCutscene(21);
        SzczurCutsceneScript.QueueCutscene(24);
        SzczurCutsceneScript.QueueCutscene(41);
        SzczurCutsceneScript.QueueCutscene(43);
        SzczurCutsceneScript.QueueCutscene(30);
        SzczurCutsceneScript.QueueCutscene(35);
        SzczurCutsceneScript.QueueCutscene(51);
        SzczurCutsceneScript.QueueCutscene(52);
        SzczurCutsceneScript.QueueCutscene(22);

        SzczurCutsceneScript.Finished += SzczurCutsceneScript_Finished1;

        // Turns on both conditions the restart controls: the search flag and the flag that marks
        // the rat as outside a door.
        szukanieStart();
        szczurSzukanieStart();
    }

    /// <summary>
    /// Capture rule. Both characters must be on the same walker, and their x positions must differ
    /// by less than RangeCheckPosition. Example: x values 10 and 22 differ by 12, which is under
    /// 15, so Reksio is caught.
    /// </summary>
    void UpdateStraznikCheck()
    {
        // Either character without a walker, for example between surfaces, skips the check
        // entirely.
        if (reksio.CurrentWalker == null || szczur.CurrentWalker == null)
            return;

        if (reksio.CurrentWalker == szczur.CurrentWalker)
        {
            if (Mathf.Abs(reksioTransform.position.x - szczurTransfrom.position.x) < RangeCheckPosition)
            {
                if (Debugger.CutsceneDebugger)
                {
                    // Logs the measured x distance only when the cutscene debugger is on.
                    Debug.Log("RANGE!" + Mathf.Abs(reksioTransform.position.x - szczurTransfrom.position.x));
                }
                szukamReksia = false;

                ReksioZlapany();
            }
        }
    }

    /// <summary>
    /// Called by name from the barrel-exit and restart cutscenes and from ResetGniazdoSzczurow.
    /// </summary>
    public void szukanieStart()
    {
        szukamReksia = true;
    }
    /// <summary>
    /// Called by name from the barrel-entry, barrel-restore and ending cutscenes.
    /// </summary>
    public void szukanieStop()
    {
        szukamReksia = false;
    }
    /// <summary>
    /// Called by name from the rat's door cutscene before the rat walks into the door.
    /// </summary>
    public void szczurSzukanieStop()
    {
        teleportBlok = false;
    }
    /// <summary>
    /// Called by name from the rat's door cutscene after the exit walk, and from
    /// ResetGniazdoSzczurow.
    /// </summary>
    public void szczurSzukanieStart()
    {
        teleportBlok = true;
    }
    /// <summary>
    /// The capture check needs all three flags: search on, rat outside a door, and the cheat switch
    /// on.
    /// </summary>
    public override void SceneUpdate()
    {
        if (szukamReksia && teleportBlok && lapieReksia)
        {
            UpdateStraznikCheck();
        }

        // Developer builds also poll the teleport and cheat keys on each update.
        if (AdventureManager.IsDeveloper)
        {
            Teleporty();
        }
    }

    private RootCutscene CreateSzczur1Cutscene(int id)
    {
        // First patrol cutscene. It only teleports the rat to motylekUse on L2_P, without walking.
        // ResetGniazdoSzczurow replays it to put the rat back.
        return new RootCutscene(
            id,
            GniazdoSzczurowConsts.Paths.L2_P,
            CutsceneFlags.Blocker | CutsceneFlags.IgnoreCursorLock,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.StraznikSzczur, GniazdoSzczurowConsts.Paths.L2_P, GniazdoSzczurowConsts.Objects.motylekUse)
            )
        );
    }

    // tworzenie cutscenki Drzwi dla Szczura
    public RootCutscene CreateSzczurDoorCutscene(int cutsceneId, int doorId)
    {
        // Rat passage from door doorId to door door.DoorId, registered on the source door's walk
        // surface. Its id must appear in doorTab so szczurLoad recognises it as a door.
        DoorDescription door = Doors[doorId]; // this door description
        DoorDescription refDoor = Doors[door.DoorId]; // destination door

        ArrayList destinationPoints = new ArrayList(); // this door destination points

        destinationPoints.AddRange(door.WalkPoints);

        ArrayList reverseDestination = new ArrayList(); // reversed destination of reference door

        reverseDestination.AddRange(refDoor.WalkPoints);
        // Reversed for the same reason as in CreateDoorCutscene: element 0 is the teleport target
        // on the far side.
        reverseDestination.Reverse();

        // setDoor marks both doors before the rat reaches the door, which is what Reksio's door
        // conditions test. After walking in, the rat is teleported to the far side. The eyes
        // object is shown playing "door" plus the destination door id for 3 seconds, then hidden.
        // Once the rat walks out, both doors are cleared and szczurSzukanieStart re-enables
        // capture.
        return new RootCutscene(
            cutsceneId,
            door.WalkSurfaceId,
            CutsceneFlags.IgnoreCursorLock,

            new InvokeMethodCutscene(
                    AdventureItemType.DrzwiGniazdo, 
		             "setDoor",
                     doorId),
            new InvokeMethodCutscene(
                    AdventureItemType.DrzwiGniazdo, 
		             "setDoor",
                     door.DoorId),
            new NPCMoveCutscene(
                    AdventureItemType.StraznikSzczur,
                    new NPCWalkInfo(SceneObjectsDoorStart + doorId, SceneObjectsDoorStart + doorId)
                ),
            new InvokeMethodCutscene(
                1, FindObjectOfType(typeof(GniazdoSzczurow)),
                "szczurSzukanieStop",
                InvokeObjectType.NetObject,
                null
            ),

            new NPCMoveCutscene(
                AdventureItemType.StraznikSzczur,
                new NPCWalkInfo(false, destinationPoints, -1)
            ),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.StraznikSzczur, refDoor.WalkSurfaceId, (reverseDestination[0] as Node).transform.position),
                new CutsceneCommand(CutsceneCommandType.SetActivateRecursivelyId, GniazdoSzczurowConsts.Objects.oczySzczura, true),
                new CutsceneCommand(CutsceneCommandType.PlayAnimation, SceneObjects[GniazdoSzczurowConsts.Objects.oczySzczura].animation, "door" + door.DoorId)
            ),
            new TimeBlocker(3f),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.StopAnimation, SceneObjects[GniazdoSzczurowConsts.Objects.oczySzczura].animation),
                new CutsceneCommand(CutsceneCommandType.SetActivateRecursivelyId, GniazdoSzczurowConsts.Objects.oczySzczura, false)
            ),

            new NPCMoveCutscene(
                AdventureItemType.StraznikSzczur,
                new NPCWalkInfo(false, reverseDestination, -1)
            ),
            new InvokeMethodCutscene(
                    AdventureItemType.DrzwiGniazdo, 
		             "clearDoor",
                     door.DoorId),
            new InvokeMethodCutscene(
                    AdventureItemType.DrzwiGniazdo, 
		             "clearDoor",
                     doorId),

            new InvokeMethodCutscene(
                2, FindObjectOfType(typeof(GniazdoSzczurow)),
                "szczurSzukanieStart",
                InvokeObjectType.NetObject,
                null
            )
        );
    }

    // cutscene na chodzenie sie Szczura lewo, prawo,
    private RootCutscene CreateSzczurWalkCutscene(int id, bool leftWalk, int path, Node[] levelTab)
    {
        // Copies the level nodes into an ArrayList, so reversing for a right walk leaves the
        // inspector array untouched.
        ArrayList nodes = new ArrayList();

        for (int i = 0; i < levelTab.Length; i++)
        {
            nodes.Add(levelTab[i]);
        }

        // A right walk reverses the list, so walks 30 and 31 on the same nodes form the
        // back-and-forth pair for one level.
        if (!leftWalk)
        {
            nodes.Reverse();
        }

        // Move-only cutscene registered under its path, with IgnoreCursorLock so the patrol is not
        // held by the cursor lock.
        return new RootCutscene(id, path, CutsceneFlags.IgnoreCursorLock,
            new NPCMoveCutscene(
                AdventureItemType.StraznikSzczur,
                new NPCWalkInfo(false, nodes, 0)
            )
            );
    }

    // cutscene na chodzenie sie Szczura loadowana
    private RootCutscene CreateSzczurLoadWalkCutscene(int id, bool leftWalk, int path, Node[] levelTab, int pktIdx)
    {
        // Builds the same walk as CreateSzczurWalkCutscene, then removes the pktIdx nodes already
        // walked, so the rat resumes from the node it saved.
        ArrayList nodes = new ArrayList();

        for (int i = 0; i < levelTab.Length; i++)
        {
            nodes.Add(levelTab[i]);
        }

        if (!leftWalk)
        {
            nodes.Reverse();
        }

        // Example: with 5 nodes and pktIdx 2, the walk starts at the third node. With pktIdx 5,
        // all five are removed and the walk gets an empty list. With pktIdx 7, the check finds the
        // list empty on the sixth pass and returns the fallback move to the rat's own object
        // instead.
        for (int i = 0; i < pktIdx; i++)
        {
            if (nodes.Count < 1)
                    {
                         // Fallback when pktIdx is larger than the node count: the rat moves to
                         // its own object facing the camera.
                         return new RootCutscene(id, path, CutsceneFlags.IgnoreCursorLock,
                                 new NPCMoveCutscene(
                                         AdventureItemType.StraznikSzczur,
                                         new NPCWalkInfo(GniazdoSzczurowConsts.Objects.SzczurObject, GniazdoSzczurowConsts.Objects.MainCamera)
                                     )
                                 );
                    }
            // Removes from the front, because the saved index counts nodes already passed in
            // walking order.
            nodes.RemoveAt(0);
        }

        return new RootCutscene(id, path, CutsceneFlags.IgnoreCursorLock,
            new NPCMoveCutscene(
                AdventureItemType.StraznikSzczur,
                new NPCWalkInfo(false, nodes, 0)
            )
            );
    }
    #region Cheats

    // teleporty
    private void Teleporty()
    {
        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            CutsceneScript.PlayCutsceneOnce(501);
        }

        if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            CutsceneScript.PlayCutsceneOnce(502);
        }

        if (Input.GetKeyDown(KeyCode.Alpha3))
        {
            CutsceneScript.PlayCutsceneOnce(503);
        }
        if (Input.GetKeyDown(KeyCode.Alpha4))
        {
            CutsceneScript.PlayCutsceneOnce(504);
        }
        if (Input.GetKeyDown(KeyCode.Alpha5))
        {
            CutsceneScript.PlayCutsceneOnce(505);
        }
        if (Input.GetKeyDown(KeyCode.Alpha6))
        {
            CutsceneScript.PlayCutsceneOnce(506);
        }
        if (Input.GetKeyDown(KeyCode.Alpha7))
        {
            CutsceneScript.PlayCutsceneOnce(507);
        }
        if (Input.GetKeyDown(KeyCode.I))
        {
            ManagerScript.SetLocation(Location.Epizod);
        }

        // Pauses the rat. R or UnlockScene continue it through SzczurResume.
        if (Input.GetKeyDown(KeyCode.S))
        {
            (ManagerScript.GetAdventureNPC(AdventureItemType.StraznikSzczur) as StraznikSzczur).Pause();
        }
        if (Input.GetKeyDown(KeyCode.R))
        {
            SzczurResume();
        }

        if (Input.GetKeyDown(KeyCode.A))
        {
            // Same toggle as the GUI button, with an on-screen message naming the new state.
            lapieReksia = !lapieReksia;
            ShowMessage("Szukanie Szczura " + (lapieReksia ? "Wlaczone" : "Wylaczone"));
        }
    }

    #endregion Cheats
    /// <summary>
    /// Locking the scene only pauses the rat. UnlockScene rebuilds its queue rather than simply
    /// unpausing it.
    /// </summary>
    public override void LockScene()
    {
        (ManagerScript.GetAdventureNPC(AdventureItemType.StraznikSzczur) as StraznikSzczur).Pause();
    }

    public override void UnlockScene()
    {
        // Rebuilds the patrol from the rat's saved indices and clears its pause flag.
        SzczurResume();
    }

    RootCutscene CreateTeleportCutscene(int id, int path, int door, int point)
    {
        // Teleports Reksio to point on walk surface path and restores camera follow. Breaking is
        // switched off for the teleport.
        return new RootCutscene(
            id,
            CutsceneFlags.Default,
            new CutsceneCommandGroup(
            new CutsceneCommand(CutsceneCommandType.SetBreak, false),
            new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Reksio, path, point),
            new CutsceneCommand(CutsceneCommandType.SetCameraFollow, ZsypConsts.Objects.ReksioObject, true)
            )
        );
    }

    public override void OnCheatsGUI()
    {
        // Keeps the base class's cheat controls and adds one row below them.
        base.OnCheatsGUI();

        GUILayout.BeginHorizontal();
        GUILayout.Label("Current: " + ManagerScript.CurrentEpisode);
        // Same effect as the A key in Teleporty.
        if (GUILayout.Button("Szczur On/Off"))
        {
            lapieReksia = !lapieReksia;
            ShowMessage("Szukanie Szczura " + (lapieReksia ? "Wlaczone" : "Wylaczone"));
        }
        GUILayout.EndHorizontal();
    }
}
