/*
 * Drives the Santiago NPC in the Farma location. Trigger attributes declare the state machine, and
 * the current state picks which talk cutscene a Use plays. A SantiagoBehaviour component, created
 * on entering the location, tracks whether he sleeps or is awake. EnterLocation builds or reuses
 * the scene object, sets up its animation layers and starts the behaviour; LeaveLocation stops it
 * and drops the reference. The sub-state properties and SetSantiagoLock dereference that
 * behaviour, so they only work between those two calls.
 */
using UnityEngine;

[AdventureItem(AdventureItemType.Santiago)]
public class SantiagoFarma: AdventureNPC
{
    private SantiagoBehaviour santiagoBeh;

    /// <summary>
    /// Holds the mute flag read from a save. InitItem passes it to the behaviour only while the
    /// game is loading and resets it to false otherwise.
    /// </summary>
    private bool sg_mute;

    #region Externally exposed methods and properties

    public SantiagoFarma()
        :
        base(Location.Farma, AdventureItemType.Santiago)
    {
    }

    /// <summary>
    /// Fields must be read in the same order Write writes them: the base data first, then the
    /// single boolean.
    /// </summary>
    public SantiagoFarma(GameBinaryReader reader)
        :
        base(reader)
    {
        sg_mute = reader.ReadBoolean();
    }

    public SantiagoBehaviour SantiagoBeh
    {
        get { return santiagoBeh; }
    }

    public override void Write(GameBinaryWriter writer)
    {
        base.Write(writer);

        // When no behaviour is live, for example after LeaveLocation, false is written in place of
        // the mute flag.
        if(santiagoBeh != null)
            writer.Write(santiagoBeh.Mute);
        else
            writer.Write(false);
    }

    #endregion

    #region State transitions


    //Epizod 2

    [Trigger(
        AdventureState.ItemNotSpawnedYet,
        AdventureTrigger.StartEpisode2,
        AdventureState.NPCSpawned)]
    [Trigger(
        AdventureState.NPCSpawned,
        AdventureTrigger.Verb_SantiagoTalk1,
        AdventureState.NPCTalk1Finished)]
    [Trigger(
        AdventureState.NPCSpawned,
        AdventureTrigger.Verb_E2_ZdobylemZalaczniki,
        AdventureState.NPCTalk2Finished)]
    [Trigger(
        AdventureState.NPCTalk1Finished,
        AdventureTrigger.Verb_E2_ZdobylemZalaczniki,
        AdventureState.NPCTalk2Finished)]
    [Trigger(
        AdventureState.NPCTalk2Finished,
        AdventureTrigger.Verb_SantiagoTalk2,
        AdventureState.NPCTalk3Finished)]
    
    
    //Epizod 3
    [Trigger(
        AdventureState.ItemNotSpawnedYet,
        AdventureTrigger.StartEpisode3,
        AdventureState.NPCTalk1Finished)]
    [Trigger(
        AdventureState.NPCTalk2Finished,
        AdventureTrigger.StartEpisode3,
        AdventureState.NPCTalk1Finished)]
    [Trigger(
        AdventureState.NPCTalk3Finished,
        AdventureTrigger.StartEpisode3,
        AdventureState.NPCTalk1Finished
       )]

    public void Epsiode2Transitions(StateEventArgs args)
    {

    }

    #endregion

    #region Verb handlers

    /// <summary>
    /// Each Use handler is picked by the current state and only plays a cutscene. Moving between
    /// states is left to the triggers on Epsiode2Transitions, whose body is empty.
    /// </summary>
    [Verb(AdventureVerb.Use, AdventureState.NPCSpawned)]
    public void Talk1(VerbEventArgs args)
    {
        CutsceneScript.PlayCutsceneOnce(FarmaConsts.Cutscenes.Santiago0);
    }

    /// <summary>
    /// StartEpisode3 moves the NPC to NPCTalk1Finished from each of its listed source states. So in
    /// episode 3 the first Use lands here and plays Santiago1, not Santiago0.
    /// </summary>
    [Verb(AdventureVerb.Use, AdventureState.NPCTalk1Finished)]
    public void Talk2(VerbEventArgs args)
    {
        CutsceneScript.PlayCutsceneOnce(FarmaConsts.Cutscenes.Santiago1);

    }

    [Verb(AdventureVerb.Use, AdventureState.NPCTalk2Finished)]
    public void Talk3(VerbEventArgs args)
    {
        CutsceneScript.PlayCutsceneOnce(FarmaConsts.Cutscenes.Santiago2);
    }

    [Verb(AdventureVerb.Use, AdventureState.NPCTalk3Finished)]
    public void Talk4(VerbEventArgs args)
    {
        CutsceneScript.PlayCutsceneOnce(FarmaConsts.Cutscenes.Santiago3);
    }

    /// <summary>
    /// In every state where he can be talked to, using any item on Santiago gives the same global
    /// refusal cutscene.
    /// </summary>
    [Verb(AdventureVerb.UseWith, AdventureState.NPCTalk1Finished)]
    [Verb(AdventureVerb.UseWith, AdventureState.NPCSpawned)]
    [Verb(AdventureVerb.UseWith, AdventureState.NPCTalk3Finished)]
    [Verb(AdventureVerb.UseWith, AdventureState.NPCTalk2Finished)]
    public void PerformUseWith(VerbEventArgs args)
    {
        CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
    }

    /// <summary>
    /// This handler is registered for any state, so the NPC object and its behaviour are set up on
    /// every entry whatever the story progress.
    /// </summary>
    [Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
    public void EnterLocation(Location location)
    {
        InitItem(location);
    }

    [Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
    public void LeaveLocation(Location location)
    {
        // The behaviour is stopped before the reference is cleared. After this, SantiagoSpi and
        // the other sub-state properties throw until the next EnterLocation.
        if(santiagoBeh!=null)
        {
            santiagoBeh.StopSantiagoBeh();
            santiagoBeh = null;
        }
        DetachObject();
        CleanObject();
    }

    #endregion

    #region Sub-states querying properties

    public bool SantiagoSpi
    {
        get
        {
            return
                santiagoBeh.CurrentState == SantiagoState.Sleeps ||
                santiagoBeh.CurrentState == SantiagoState.SleepsForever;
        }
    }
    public bool SantiagoNieSpi
    {
        get
        {
            return
                santiagoBeh.CurrentState == SantiagoState.Awake ||
                santiagoBeh.CurrentState == SantiagoState.AwakeForever;
        }
    }
    public bool SantiagoBudziSie
    {
        get
        {
            return
                santiagoBeh.CurrentState == SantiagoState.Waking;
        }
    }
    public bool SantiagoZasypia
    {
        get
        {
            return
                santiagoBeh.CurrentState == SantiagoState.FallingAsleep;
        }
    }
    public bool SantiagoBudziSieLubZasypia
    {
        get
        {
            return
                SantiagoBudziSie ||
                SantiagoZasypia;
        }
    }

    /// <summary>
    /// Returns true for any state outside the four stable ones. Waking and FallingAsleep give true;
    /// Sleeps, SleepsForever, Awake and AwakeForever give false.
    /// </summary>
    public bool ShouldBlockerWait
    {
        get
        {
            return
                !(santiagoBeh.CurrentState == SantiagoState.Sleeps ||
                santiagoBeh.CurrentState == SantiagoState.SleepsForever ||
                santiagoBeh.CurrentState == SantiagoState.Awake ||
                santiagoBeh.CurrentState == SantiagoState.AwakeForever
                );
        }
    }

    #endregion

    #region Other public members

    /// <summary>
    /// This forwards to the live behaviour, so EnterLocation must have run first.
    /// </summary>
    public void SetSantiagoLock(bool enableLock)
    {
        santiagoBeh.LockState = enableLock;
    }

    #endregion

    #region Private helper methods

    private void InitItem(Location location)
    {
        GameObject santiagoObject = null;
        // The scene slot caches the object. On the first entry it is empty, so the NPC is created
        // at santiagoStart and stored; later entries reuse the stored object.
        if (ManagerScript.CurrentScene.SceneObjects[FarmaConsts.Objects.SantiagoObject] == null)
        {
            // instantiate NPC for the first time
            santiagoObject = ManagerScript.InstantiateNPC(Item, FarmaConsts.Objects.santiagoStart);

            ManagerScript.CurrentScene.SceneObjects[FarmaConsts.Objects.SantiagoObject] = santiagoObject;
        }
        else
        {
            santiagoObject = ManagerScript.CurrentScene.SceneObjects[FarmaConsts.Objects.SantiagoObject];
        }

        InitComponents(santiagoObject);
        // Idle and spi loop on layer -1 as the base pose. The one-shot animations on layer 1 take
        // priority over it while they play.
        NPCAnimation[SantiagoAnimations.idle].wrapMode = WrapMode.Loop;
        NPCAnimation[SantiagoAnimations.idle].layer = -1;

        // Talk blends additively on the highest layer, so it adds onto whichever base or layer 1
        // animation is playing.
        NPCAnimation[SantiagoAnimations.talk].blendMode = AnimationBlendMode.Additive;
        NPCAnimation[SantiagoAnimations.talk].layer = 2;

        NPCAnimation[SantiagoAnimations.spi].layer = -1;
        NPCAnimation[SantiagoAnimations.spi].wrapMode = WrapMode.Loop;

        NPCAnimation[SantiagoAnimations.gada].layer = 1;
        NPCAnimation[SantiagoAnimations.grozi].layer = 1;
        NPCAnimation[SantiagoAnimations.uwolnic_wiezniow].layer = 1;

        NPCAnimation[SantiagoAnimations.zasypia].layer = 1;
        NPCAnimation[SantiagoAnimations.budzi_sie].layer = 1;

        NPCAnimation[SantiagoAnimations.oddech_tylem].layer = 1;

        NPCAnimation.Play(SantiagoAnimations.idle);

        AttachObject();

        santiagoBeh = NPCObject.AddComponent<SantiagoBehaviour>();
        // Outside loading the mute flag starts false, so a saved flag only carries over when a
        // game is restored.
        if (ManagerScript.CurrentState != ManagerState.Loading)
        {
            sg_mute = false;
        }

        santiagoBeh.StartSantiagoBeh(sg_mute);
    }

    #endregion
}
