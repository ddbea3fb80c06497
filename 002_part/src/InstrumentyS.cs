/*
 * Models a four-instrument puzzle as an adventure item with saved state. Each InstrumentEntity
 * holds a setting that cycles 0, 1, 2; using the Piorko item on an instrument's collider plays its
 * cutscene and advances that setting, and when all four equal ustawienie the puzzle is marked done
 * and a success cutscene is queued. Attribute-declared triggers move the item between states and
 * play the eight contraction animations forward or in reverse, while Use verbs play either the
 * passage cutscene or a refusal. Settings and the done flag are saved after the base data and must
 * be read back in the same order.
 */
using UnityEngine;

[AdventureItem(AdventureItemType.Instrumenty)]
public class Instrumenty : AdventureItem
{


    /// <summary>
    /// Always four entries; Write, the property checks and the setting loop all assume indexes 0 to
    /// 3.
    /// </summary>
    public InstrumentEntity[] Instrument;
    /// <summary>
    /// Target settings compared by Instrument_0 to Instrument_All and by the check in
    /// PerformVerbWith; this class only reads it.
    /// </summary>
    private int[] ustawienie = new int[4];

    /// <summary>
    /// Settings for a new game; field initialisers run before the constructor body, so this array
    /// is filled when the constructor loop reads it.
    /// </summary>
    private int[] ustawienieStartowe = new int[] { 0, 2, 1, 0};

    /// <summary>
    /// True once every setting matched the target after the last change; PerformVerb lets the
    /// passage cutscene play only then.
    /// </summary>
    public bool Zaliczone;
    public Instrumenty()
        : base(Location.WnetrzeWeza, AdventureItemType.Instrumenty, ObjectType.Item, AdventureItemFlags.CanHighlight)
    {
        Instrument = new InstrumentEntity[4];
        for (int i = 0; i < Instrument.Length; i++)
        {
            Instrument[i] = new InstrumentEntity(ustawienieStartowe[i]);
        }
        Zaliczone = false;
    }

    /// <summary>
    /// Reads the fields in the order Write produced them: base data, four Int32 settings, then the
    /// done flag.
    /// </summary>
    public Instrumenty(GameBinaryReader reader)
        : base(reader)
    {
        Instrument = new InstrumentEntity[4];
        for (int i = 0; i < Instrument.Length; i++)
        {
            Instrument[i] = new InstrumentEntity(reader.ReadInt32());
        }
        Zaliczone = reader.ReadBoolean();
    }

    /// <summary>
    /// Each of the four properties reports whether one instrument matches its target.
    /// </summary>
    public bool Instrument_0
    {
        get
        {
            return Instrument[0].Stan == ustawienie[0];
        }
    }
    public bool Instrument_1
    {
        get
        {
            return Instrument[1].Stan == ustawienie[1];
        }
    }
    public bool Instrument_2
    {
        get
        {
            return Instrument[2].Stan == ustawienie[2];
        }
    }
    public bool Instrument_3
    {
        get
        {
            return Instrument[3].Stan == ustawienie[3];
        }
    }

    public bool Instrument_All
    {
        get
        {
            // True only when every instrument matches.
            return Instrument[0].Stan == ustawienie[0] &&
                   Instrument[1].Stan == ustawienie[1] &&
                   Instrument[2].Stan == ustawienie[2] &&
                   Instrument[3].Stan == ustawienie[3];
        }
    }

    public override void Write(GameBinaryWriter writer)
    {
        base.Write(writer);
        // The loop count is fixed at 4 to match the four Int32 reads in the loading constructor.
        for (var i = 0; i < 4; i++)
		{
              writer.Write(this.Instrument[i].Stan);        
		}
        writer.Write(this.Zaliczone);
    }


    /// <summary>
    /// Declares the spawn transition on StartEpisode4; the body is empty, so the attribute alone
    /// carries the change.
    /// </summary>
    [Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode4, AdventureState.ItemSpawned)]
    public void ItemAllowedTransitions(StateEventArgs args)
    {
    }

    /// <summary>
    /// On this verb the item goes from ItemTaken to ItemFinished, and all eight contraction
    /// animations play once with argument 0.
    /// </summary>
    [Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_SkurczePrzejsniete, AdventureState.ItemFinished)]
    public void PrzejscieZamkniete(StateEventArgs args)
    {
        ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz1Anim].Play(AnimationEvents.WnetrzeWeza.scena.skurcza1, 0, 0.5f, AnimationFlags.EVENT_ONCE);
        ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz2Anim].Play(AnimationEvents.WnetrzeWeza.scena.skurczb1, 0, 0.5f, AnimationFlags.EVENT_ONCE);
        ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz3Anim].Play(AnimationEvents.WnetrzeWeza.scena.skurczc1, 0, 0.5f, AnimationFlags.EVENT_ONCE);
        ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz4Anim].Play(AnimationEvents.WnetrzeWeza.scena.skurczd1, 0, 0.5f, AnimationFlags.EVENT_ONCE);
        ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz1aAnim].Play(AnimationEvents.WnetrzeWeza.scena.skurcza2, 0, 0.5f, AnimationFlags.EVENT_ONCE);
        ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz2bAnim].Play(AnimationEvents.WnetrzeWeza.scena.skurczb2, 0, 0.5f, AnimationFlags.EVENT_ONCE);
        ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz3cAnim].Play(AnimationEvents.WnetrzeWeza.scena.skurczc2, 0, 0.5f, AnimationFlags.EVENT_ONCE);
        ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz4dAnim].Play(AnimationEvents.WnetrzeWeza.scena.skurczd2, 0, 0.5f, AnimationFlags.EVENT_ONCE);
    }
    
    /// <summary>
    /// Goes from ItemSpawned to ItemTaken by playing the same eight animations with the reverse
    /// flag from argument 2, the frame InitItem shows for ItemSpawned.
    /// </summary>
    [Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_SkurczeOtwarte, AdventureState.ItemTaken)]                             
    public void SkurczePrzejsniete(StateEventArgs args)
    {
        ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz1Anim].Play(AnimationEvents.WnetrzeWeza.scena.skurcza1, 2, 0.5f, AnimationFlags.EVENT_REVERSE);
        ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz2Anim].Play(AnimationEvents.WnetrzeWeza.scena.skurczb1, 2, 0.5f, AnimationFlags.EVENT_REVERSE);
        ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz3Anim].Play(AnimationEvents.WnetrzeWeza.scena.skurczc1, 2, 0.5f, AnimationFlags.EVENT_REVERSE);
        ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz4Anim].Play(AnimationEvents.WnetrzeWeza.scena.skurczd1, 2, 0.5f, AnimationFlags.EVENT_REVERSE);
        ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz1aAnim].Play(AnimationEvents.WnetrzeWeza.scena.skurcza2, 2, 0.5f, AnimationFlags.EVENT_REVERSE);
        ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz2bAnim].Play(AnimationEvents.WnetrzeWeza.scena.skurczb2, 2, 0.5f, AnimationFlags.EVENT_REVERSE);
        ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz3cAnim].Play(AnimationEvents.WnetrzeWeza.scena.skurczc2, 2, 0.5f, AnimationFlags.EVENT_REVERSE);
        ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz4dAnim].Play(AnimationEvents.WnetrzeWeza.scena.skurczd2, 2, 0.5f, AnimationFlags.EVENT_REVERSE);
    }
    

    /// <summary>
    /// Any of the four instrument verbs leaves the state at ItemSpawned; the method starts all four
    /// looped animations and one sound per instrument.
    /// </summary>
    [Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Trabka, AdventureState.ItemSpawned)]
    [Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Werbel, AdventureState.ItemSpawned)]
    [Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Tuba, AdventureState.ItemSpawned)]
    [Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Talerz, AdventureState.ItemSpawned)]
	public void instrumentPlay(StateEventArgs args)
    {
	    
        ManagerScript.CurrentScene.Animations[WWConsts.Animations.WerbelAnim].Play(AnimationEvents.WnetrzeWeza.scena.werbel, AnimationFlags.EVENT_LOOP);
        ManagerScript.CurrentScene.Animations[WWConsts.Animations.TubaAnim].Play(AnimationEvents.WnetrzeWeza.scena.tuba, AnimationFlags.EVENT_LOOP);
        ManagerScript.CurrentScene.Animations[WWConsts.Animations.TalerzeAnim].Play(AnimationEvents.WnetrzeWeza.scena.talerz, AnimationFlags.EVENT_LOOP);
        ManagerScript.CurrentScene.Animations[WWConsts.Animations.TrabkaAnim].Play(AnimationEvents.WnetrzeWeza.scena.trabka, AnimationFlags.EVENT_LOOP);

        // Each sound is the base event offset by the setting, so setting 2 picks the event two
        // positions after the base one.
        SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.snd_muz2_bben + Instrument[0].Stan);
        SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.snd_muz1_tuba + Instrument[1].Stan);
        SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.snd_muz1_blacha + Instrument[2].Stan);
        SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.snd_muz2_trumpet + Instrument[3].Stan);
	
    }

    /// <summary>
    /// Use after the contractions open: once done, a passage cutscene that does not return
    /// BadSurface ends the verb; otherwise, or if not done, the refusal cutscene plays.
    /// </summary>
    [Verb(AdventureVerb.Use, AdventureState.ItemTaken)]
    public void PerformVerb(VerbEventArgs args)
    {
        if (Zaliczone)
        {
            if (CutsceneManager.Instance.PlayCutsceneOnce(WWConsts.Cutscenes.ZapadniaPrzejscie) != CutsceneStatus.BadSurface)
            {
                return;
            }
        }
        CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
    }

    /// <summary>
    /// Use in ItemSpawned or ItemFinished always refuses.
    /// </summary>
    [Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
    [Verb(AdventureVerb.Use, AdventureState.ItemFinished)]
    public void Finished(VerbEventArgs args)
    {
        CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
    }

    [Verb(AdventureVerb.UseWith, AdventureState.ItemSpawned)]
    public void PerformVerbWith(VerbEventArgs args)
    {
        if (args.UseWith.Item == AdventureItemType.Piorko)
        {
            // num is the collider's offset from Werbel in the scene's collider array, so the four
            // instrument colliders must sit right after Werbel. Example: a source at Werbel plus 2
            // gives num 2, plays cutscene Werbel plus 2 and advances Instrument[2].
            int num = System.Array.IndexOf(ManagerScript.CurrentScene.Colliders, args.Source) - WWConsts.Colliders.Werbel;
            // A source that is not found in the array, or lies outside the four slots, falls
            // through to the refusal.
            if (num > -1 && num < 4)
            {
                // The setting advances only when the cutscene does not report BadSurface.
                if (CutsceneScript.PlayCutsceneOnce(WWConsts.Cutscenes.Werbel + num) !=
                    CutsceneStatus.BadSurface)
                {
                    // Cycles 0 to 1 to 2 and back to 0, so each instrument needs at most two more
                    // uses to reach any target.
                    Instrument[num].NextState();

                    // Zaliczone is recomputed from scratch after each change, so moving away from
                    // a solved combination clears it again.
                    Zaliczone = true;
                    for (int i = 0; i < this.Instrument.Length; i++)
                    {
                        if (Instrument[i].Stan != ustawienie[i])
                        {
                            this.Zaliczone = false;
                            break;
                        }
                    }
                    if (Zaliczone)
                    {
                            CutsceneScript.GlobalBreakLock = true;
                            CutsceneScript.QueueCutscene(WWConsts.Cutscenes.ZapadniaSukces);
                       
                    }

                    // A handled use returns here, so the refusal below plays only on invalid
                    // input.
                    return;
                }
            }
        }

        CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
    }

    /// <summary>
    /// UseWith in ItemTaken always refuses, so the settings can no longer change.
    /// </summary>
    [Verb(AdventureVerb.UseWith, AdventureState.ItemTaken)]
    public void JuzGotowe(VerbEventArgs args)
    {
        CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
    }
    
    [Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
    public void EnterLocation(Location location)
    {
        // Sets up graphics only when entering the item's own location.
        if (location == ItemLocation) InitItem();
    }
    private void InitItem()
        {

            // ItemSpawned and ItemFinished show the contractions at frame 2, other states at frame
            // 0; both branches then register the same five colliders as graphics objects and
            // attach the item.
            if (CurrentState == AdventureState.ItemSpawned || CurrentState == AdventureState.ItemFinished)
            {
                ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz1Anim].SetFrame(AnimationEvents.WnetrzeWeza.scena.skurcza1, 2);
                ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz2Anim].SetFrame(AnimationEvents.WnetrzeWeza.scena.skurczb1, 2);
                ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz3Anim].SetFrame(AnimationEvents.WnetrzeWeza.scena.skurczc1, 2);
                ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz4Anim].SetFrame(AnimationEvents.WnetrzeWeza.scena.skurczd1, 2);
                ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz1aAnim].SetFrame(AnimationEvents.WnetrzeWeza.scena.skurcza2, 2);
                ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz2bAnim].SetFrame(AnimationEvents.WnetrzeWeza.scena.skurczb2, 2);
                ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz3cAnim].SetFrame(AnimationEvents.WnetrzeWeza.scena.skurczc2, 2);
                ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz4dAnim].SetFrame(AnimationEvents.WnetrzeWeza.scena.skurczd2, 2);

                this.AddGraphicsObjects(
                    ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.Werbel],
                    ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.Tuba],
                    ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.Talerze],
                    ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.Trabka],
                    ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.Skurcze]
                );
            this.AttachObject();
               }
            else
            {
             ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz1Anim].SetFrame(AnimationEvents.WnetrzeWeza.scena.skurcza1, 0);
                ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz2Anim].SetFrame(AnimationEvents.WnetrzeWeza.scena.skurczb1, 0);
                ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz3Anim].SetFrame(AnimationEvents.WnetrzeWeza.scena.skurczc1, 0);
                ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz4Anim].SetFrame(AnimationEvents.WnetrzeWeza.scena.skurczd1, 0);
                ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz1aAnim].SetFrame(AnimationEvents.WnetrzeWeza.scena.skurcza2, 0);
                ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz2bAnim].SetFrame(AnimationEvents.WnetrzeWeza.scena.skurczb2, 0);
                ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz3cAnim].SetFrame(AnimationEvents.WnetrzeWeza.scena.skurczc2, 0);
                ManagerScript.CurrentScene.Animations[WWConsts.Animations.Skurcz4dAnim].SetFrame(AnimationEvents.WnetrzeWeza.scena.skurczd2, 0);

                this.AddGraphicsObjects(
                    ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.Werbel],
                    ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.Tuba],
                    ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.Talerze],
                    ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.Trabka],
                    ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.Skurcze]
                );
            this.AttachObject();
               }
    }

        [Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
        public void LeaveLocation(Location location)
        {
            // Detaches on every location change but cleans the object only when leaving its own
            // location.
            DetachObject();
            if (location == ItemLocation) CleanObject();
        }

    public override bool CreateHintUI(System.Collections.Generic.List<Animation2D> anns)
        {
            // No registered graphics objects means no hint.
            if (GraphicsObjects == null || GraphicsObjects.Length == 0)
            {
                return false;
            }
            // Records the starting count so the result reports whether this call added any hint.
            int num = anns.Count;
            Object original = ManagerScript.HintPrefabs[HintGizmo];
            for (int i = 0; i < GraphicsObjects.Length; i++)
            {
                if (!IsHintObjectVisible(GraphicsObjects[i])) continue;

                Vector3 position = GraphicsObjects[i].transform.position;
                // The hint is created without a parent, so the localPosition read below equals its
                // world position after Translate.
                GameObject gameObject = Object.Instantiate(original, position, ManagerScript.Swiat2D.transform.localRotation) as GameObject;
                gameObject.transform.Translate(HintUILocalPositionDelta);
                position = gameObject.transform.localPosition;
                Bounds bounds = GraphicsObjects[i].collider.bounds;
                // Each flag shifts the hint by half the collider's size on one axis; with a bounds
                // height of 2, DownHalfY lowers it by 1, and opposing flags cancel.
                if ((ItemFlags & AdventureItemFlags.DownHalfY) == AdventureItemFlags.DownHalfY)
                {
                    position.y -= bounds.size.y / 2f;
                }
                if ((ItemFlags & AdventureItemFlags.UpHalfY) == AdventureItemFlags.UpHalfY)
                {
                    position.y += bounds.size.y / 2f;
                }
                if ((ItemFlags & AdventureItemFlags.LeftHalfX) == AdventureItemFlags.LeftHalfX)
                {
                    position.x -= bounds.size.x / 2f;
                }
                if ((ItemFlags & AdventureItemFlags.RightHalfX) == AdventureItemFlags.RightHalfX)
                {
                    position.x += bounds.size.x / 2f;
                }
                gameObject.transform.localPosition = position;
                gameObject.transform.localScale = new Vector3(0f, 0f, 1f);
                // Setting the parent after positioning keeps the computed world position, as
                // Unity's parent setter does by default.
                gameObject.transform.parent = GraphicsObjects[i].transform;
                anns.Add(gameObject.GetComponent(typeof(Animation2D)) as Animation2D);
            }
            return anns.Count > num;
        }
}

public class InstrumentEntity
{
    /// <summary>
    /// Current setting; loaded values are taken as read, and NextState keeps the value in 0 to 2.
    /// </summary>
    public int Stan;


    public InstrumentEntity(int stan)
        {
            this.Stan = stan;
        }
    /// <summary>
    /// Wraps with modulo 3, so a setting of 2 becomes 0.
    /// </summary>
    public void NextState()
    {
        this.Stan=(Stan + 1) % 3;
    }
}
