/*
 * Runs a timed burp hazard. A coroutine waits 2 to 3 seconds once the emitter is empty, emits for
 * 4 seconds, ripples the dzyndzle animations and watches the particles. If a particle passes left
 * of rex on the x axis while Rex is not playing Wyrostek, Rex is moved linearly toward the Start
 * burp point and drag input is masked off until the burp ends. HoldRex plays Wyrostek to prevent
 * that push, and starting a walk cancels it. The shared isBurping and playGame flags end the
 * loops, and StopBurp also cancels the scheduled dzyndzle steps.
 */
using System.Collections;
using UnityEngine;

public class ThroatScript : MonoBehaviour
{
    public Animation2D[] badNipples;

    public ParticleEmitter burp;
    public Transform[] burpPoints;
    private bool isBurping;
    private float burpRange;

    public Transform rex;

    /// <summary>
    /// These are legacy Animation components; Start puts their idle and breath states on the
    /// Dzyndzle layer, and each burp steps through them from the last index to the first.
    /// </summary>
    public Animation[] dzyndzle;

    /// <summary>
    /// Indexes burpPoints with End as 0 and Start as 1, so burpPoints[0] must be the end point and
    /// burpPoints[1] the start point.
    /// </summary>
    private enum BurpPoints
    {
        End,
        Start
    }

    /// <summary>
    /// Sets both the burp length, since emission lasts rexPushTime - 1 = 4 s, and the time a push
    /// across the full burpRange would take.
    /// </summary>
    private readonly float rexPushTime = 5.0f;

    /// <summary>
    /// Holds the current push tween. PushRexCoroutine rebuilds it whenever it stops during a burp,
    /// and the burp coroutines stop it once the burp ends.
    /// </summary>
    private Animate.SequenceKeyFrame rexPushKeyFrame;
    private float rexPushDuration;

    private bool playGame = true;

    public bool PlayThroatGame
    {
        get { return playGame; }
        set { playGame = value; }
    }

    private AdventureNPC rexAdventureNPC;

    private PathSearcher pathSearcher;

    /// <summary>
    /// These hold the drag, path and GUI masks read in Start, which PushRexCoroutine writes back
    /// after zeroing them for a push.
    /// </summary>
    private int saveLayerMask;
    private int savePathMask;
    private int saveGUIMask;

    /// <summary>
    /// These make FirstGoodNippleCatch and FirstWaveTookRex play only on the first occurrence for
    /// this component.
    /// </summary>
    private bool firstNippleCatchDone;
    private bool firstWaveTookRexDone;

    private void Start()
    {
        SetBurpValues();
        SetBadNipples();
        // Start must run before any push, or the restore after a push would write back the default
        // zeros.
        saveLayerMask = DragObserver.Instance.LayerMask.value;
        savePathMask = DragObserver.Instance.PathMask.value;
        saveGUIMask = (int)(DragObserver.Instance.GUILayer.value);
        // Keeping both states on one layer lets CrossFade between idle and breath fade the other
        // out, because CrossFade stops animations on the same layer by default.
        for (ushort i = 0; i < dzyndzle.Length; i++)
        {
            dzyndzle[i]["idle"].layer = (int)AdventureLayer.Dzyndzle;
            dzyndzle[i]["breath"].layer = (int)AdventureLayer.Dzyndzle;
        }
    }

    public void StartBurp()
    {
        PlayThroatGame = true;
        StartCoroutine(BurpCoroutione());
    }

    public void StartBurpAfterLoad()
    {
        PlayThroatGame = true;
        // BurpCoroutioneAfterLoad runs the same cycle as BurpCoroutione.
        StartCoroutine(BurpCoroutioneAfterLoad());
    }

    public void StopBurp()
    {
        PlayThroatGame = false;
        for (ushort i = 0; i < dzyndzle.Length; i++)
        {
            dzyndzle[i].CrossFade("idle", 1.0f);
        }
        // CancelInvoke() drops pending NextBurpOn and NextBurpOff ticks. The burp coroutines keep
        // running and only exit at their next playGame check.
        CancelInvoke();
    }

    public void PlayDzyndzleAnimation(string animation)
    {
        for (ushort i = 0; i < dzyndzle.Length; i++)
        {
            dzyndzle[i].CrossFade(animation, 0.5f);
        }
    }

    /// <summary>
    /// Schedules NextBurpOn with InvokeRepeating instead of yielding: the first tick comes after
    /// 0.7 s and the next ones every 0.3 s. With three dzyndzle, indices 2, 1 and 0 get breath at
    /// 0.7, 1.0 and 1.3 s.
    /// </summary>
    void PlayDzyndzleAnimCoroutine()
    {
        idxBurp = dzyndzle.Length;
        InvokeRepeating("NextBurpOn", 0.7f, 0.3f);
    }

    int idxBurp;

    public void NextBurpOn()
    {
        if(idxBurp > 0)
        {
            idxBurp--;
            dzyndzle[idxBurp].CrossFade("breath", 1.0f);
        }
        else
        {
            // The tick that finds idxBurp at 0 (1.6 s with three elements) hands over to
            // NextBurpOff, which starts 1 s later at 0.1 s steps. The three elements return to
            // idle at 2.6, 2.7 and 2.8 s, again from last to first.
            CancelInvoke("NextBurpOn");
            idxBurp = dzyndzle.Length;
            InvokeRepeating("NextBurpOff", 1.0f, 0.1f);
        }
    }

    public void NextBurpOff()
    {
        if(idxBurp > 0)
        {
            idxBurp--;
            dzyndzle[idxBurp].CrossFade("idle", 1.0f);
        }
        else
        {
            // NextBurpOff ends its own repeat once every element has been faded back to idle.
            CancelInvoke("NextBurpOff");
        }
    }

    public void SetBadNipples()
    {
        for (ushort i = 0; i < badNipples.Length; i++)
        {
            badNipples[i].SetFrame(0);
        }
    }

    public void GrabBadNipple(Animation2D badNipple)
    {
        // Matches by Equals against badNipples; if no element matches, nothing plays and no sound
        // is heard.
        for (ushort i = 0; i < badNipples.Length; i++)
        {
            if (badNipple.Equals(badNipples[i]))
            {
                badNipples[i].Play();
                SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.snd_wnWeza_wyrostek1ChowaSie);
                break;
            }
        }
    }

    private void SetBurpValues()
    {
        // burpRange is the full Start-to-End distance, the divisor that turns Rex's distance from
        // Start into a fraction of rexPushTime.
        burpRange = Vector3.Distance(burpPoints[(int)BurpPoints.Start].position, burpPoints[(int)BurpPoints.End].position);
    }

    private IEnumerator BurpCoroutione()
    {
        while (playGame)
        {
            // Yields a frame at a time while particles remain, so a new burp only starts once the
            // emitter is empty.
            if (burp.particles.Length == 0)
            {
                yield return new WaitForSeconds(Random.Range(2.0f, 3.0f));
                // playGame is checked again after the random wait, because StopBurp may have run
                // during it.
                if (!playGame)
                {
                    yield break;
                }
                burp.emit = true;
                isBurping = true;
                SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.snd_wnWeza_bekniecie);
                StartCoroutine(CheckParticlePosCoroutine());
                PlayDzyndzleAnimCoroutine();
                // Emission lasts rexPushTime - 1 = 4 s.
                yield return new WaitForSeconds(rexPushTime - 1.0f);
                burp.emit = false;
                // Waits until 3 or fewer particles remain before clearing isBurping. Clearing it
                // ends CheckParticlePosCoroutine and PushRexCoroutine.
                while (burp.particleCount > 3)
                {
                    yield return 0;
                }
                isBurping = false;
                // rexPushKeyFrame stays null until the first push, hence the check.
                if (rexPushKeyFrame != null)
                {
                    Animate.Instance.StopKeyFrame(rexPushKeyFrame);
                }
            }
            yield return 0;
        }
    }

    /// <summary>
    /// Runs the same burp cycle as BurpCoroutione and is the one StartBurpAfterLoad uses.
    /// </summary>
    private IEnumerator BurpCoroutioneAfterLoad()
    {
        while (playGame)
        {
            if (burp.particles.Length == 0)
            {
                yield return new WaitForSeconds(Random.Range(2.0f, 3.0f));
                if (!playGame)
                {
                    yield break;
                }
                burp.emit = true;
                isBurping = true;
                SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.snd_wnWeza_bekniecie);
                StartCoroutine(CheckParticlePosCoroutine());
                PlayDzyndzleAnimCoroutine();
                yield return new WaitForSeconds(rexPushTime - 1.0f);
                burp.emit = false;
                while (burp.particleCount > 3)
                {
                    yield return 0;
                }
                isBurping = false;
                if (rexPushKeyFrame != null)
                {
                    Animate.Instance.StopKeyFrame(rexPushKeyFrame);
                }
            }
            yield return 0;
        }
    }

    private IEnumerator CheckParticlePosCoroutine()
    {
        // Looks Rex up lazily. If Rex is not found, a particle past rex never starts a push and
        // only the first-catch branch runs.
        GetRexAnimationNPC();
        while (isBurping && playGame)
        {
            if (burp.particles.Length > 0 && CheckBurpParticlesPos())
            {
                // A push starts on the first frame any particle lies left of rex while Rex is not
                // playing Wyrostek. This coroutine then ends, so it starts at most one
                // PushRexCoroutine per burp.
                if (rexAdventureNPC != null && !rexAdventureNPC.NPCAnimation.IsPlaying(ReksioAnimations.Wyrostek))
                {
                    StartCoroutine(PushRexCoroutine());
                    yield break;
                }

                // This is reached when particles are past rex but Rex is holding with Wyrostek;
                // the catch cutscene plays on the first such frame only.
                if (!firstNippleCatchDone)
                {
                    CutsceneManager.Instance.PlayCutsceneOnce(WWConsts.Cutscenes.FirstGoodNippleCatch);
                    firstNippleCatchDone = true;
                }
            }
            yield return 0;
        }
    }

    private bool CheckBurpParticlesPos()
    {
        // Returns true at the first particle whose x is below rex's; an empty particle array
        // returns false.
        for (int i = 0; i < burp.particles.Length; i++)
        {
            if (burp.particles[i].position.x < rex.position.x)
            {
                return true;
            }
        }

        return false;
    }

    private IEnumerator PushRexCoroutine()
    {
        // Zeroing the drag, path and GUI masks blocks input during the push; the values cached in
        // Start are written back after the loop.
        DragObserver.Instance.LayerMask.value = 0x0;
        DragObserver.Instance.PathMask.value = 0x0;
        DragObserver.Instance.GUILayer = 0x0;
        CutsceneManager.Instance.StopCutscene();

        if (!firstWaveTookRexDone)
        {
            CutsceneManager.Instance.PlayCutsceneOnce(WWConsts.Cutscenes.FirstWaveTookRex);
            firstWaveTookRexDone = true;
        }
        else
        {
            CutsceneManager.Instance.PlayCutsceneOnce(WWConsts.Cutscenes.RexBurpLook);
        }

        rexAdventureNPC.NPCAnimation.CrossFade(ReksioAnimations.Pchanie, 1.0f);

        // Loops until the burp ends or the game stops. If the tween finishes early, it is rebuilt
        // from Rex's current position.
        while (isBurping && playGame && PlayThroatGame)
        {
            if (!Animate.Instance.IsPlaying(rexPushKeyFrame))
            {
                // Scaling the duration by the remaining distance keeps the speed at burpRange /
                // rexPushTime. For example, with burpRange 10 and Rex 5 units from Start, the
                // duration is 5 * 0.5 = 2.5 s.
                rexPushDuration = Vector3.Distance(burpPoints[(int)BurpPoints.Start].position, rex.position) / burpRange;
                rexPushDuration = rexPushTime * rexPushDuration;

                // Moves X, Y and Z together in one simultaneous group, easing linearly toward the
                // Start point's coordinates.
                rexPushKeyFrame = new Animate.SequenceKeyFrame(0,
                    new Animate.IAnimateKeyFrame[]
                    {
                        new Animate.SimultaneousKeyFrame(1,
                            new Animate.IAnimateKeyFrame[] 
                            {
                            new Animate.MoveToLocalX(2, rex, burpPoints[(int)BurpPoints.Start].position.x, rexPushDuration, Ease.Linear),
                            new Animate.MoveToLocalY(3, rex, burpPoints[(int)BurpPoints.Start].position.y, rexPushDuration, Ease.Linear),
                            new Animate.MoveToLocalZ(4, rex, burpPoints[(int)BurpPoints.Start].position.z, rexPushDuration, Ease.Linear)
                            })
                    });

                Animate.Instance.StartKeyFrame(rexPushKeyFrame);
            }
            yield return 0;
        }

        // PlayMode.StopAll makes the Idle fade stop Pchanie and any other Rex animation.
        rexAdventureNPC.NPCAnimation.CrossFade(ReksioAnimations.Idle, 0.5f, PlayMode.StopAll);

        DragObserver.Instance.LayerMask.value = saveLayerMask;
        DragObserver.Instance.PathMask.value = savePathMask;
        DragObserver.Instance.GUILayer = saveGUIMask;
    }

    private void GetRexAnimationNPC()
    {
        if (rexAdventureNPC == null)
        {
            rexAdventureNPC = AdventureManager.Instance.GetAdventureNPC(AdventureItemType.Reksio);
        }
    }

    /// <summary>
    /// Playing Wyrostek keeps CheckParticlePosCoroutine from starting a push. The first call also
    /// subscribes CancelHoldRex to the hero's WalkStarted, and because pathSearcher is cached,
    /// later calls do not subscribe again.
    /// </summary>
    public void HoldRex()
    {
        GetRexAnimationNPC();
        if (!rexAdventureNPC.NPCAnimation.IsPlaying(ReksioAnimations.Wyrostek))
        {
            rexAdventureNPC.NPCAnimation.Play(ReksioAnimations.Wyrostek);
        }
        if (pathSearcher == null)
        {
            pathSearcher = AdventureManager.Instance.CurrentHero.Searcher;
            pathSearcher.WalkStarted += new StartWalkEventHandler(CancelHoldRex);
        }
    }

    /// <summary>
    /// Stopping Wyrostek when a walk starts lets particles past rex start a push again.
    /// </summary>
    private void CancelHoldRex()
    {
        if (rexAdventureNPC.NPCAnimation.IsPlaying(ReksioAnimations.Wyrostek))
        {
            rexAdventureNPC.NPCAnimation.Stop(ReksioAnimations.Wyrostek);
        }
    }
}
