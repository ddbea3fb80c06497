/*
 * Drives one acid drop through fall, impact and reset. StartDrop re-arms the object and lets its
 * rigidbody fall, and the first trigger contact freezes it and branches on whether the contact is
 * the current hero. A hero hit hides the drop, emits particles, plays sounds and a cutscene, and
 * deactivates after 1.5 seconds. Any other hit flattens the drop, widens it and grows eight splash
 * drops through curves evaluated in Update, then deactivates after SplashSpeed plus ten times
 * SplashSpeed (2.75 s at 0.25 and time scale 1). The changeDropScale and changeSplashDropsScale
 * flags link the trigger code, the coroutines and Update.
 */
using UnityEngine;
using System.Collections;

public class DropRainScript : MonoBehaviour
{
    private AnimationCurve dropScaleCurveX = new AnimationCurve();
    private AnimationCurve dropScaleCurveZ = new AnimationCurve();
    /// <summary>
    /// All splash arrays are fixed at 8 and every loop runs to 8, so splashDrops must hold at least
    /// eight objects.
    /// </summary>
    private AnimationCurve[] splashDropsScaleCurve = new AnimationCurve[8];
    private AnimationCurve[] splashDropsPosCurveX = new AnimationCurve[8];
    private AnimationCurve[] splashDropsPosCurveZ = new AnimationCurve[8];
    private float dropScaleTime, splashDropsScaleTime;
    private Vector3 vec3DropScale = new Vector3(1,0.5f,1);
    private Vector3 vec3DropPos =  Vector3.zero;

    private bool changeDropScale,changeSplashDropsScale;

    public Transform rainSplashParent;
    public GameObject[] splashDrops;
    public float SplashSpeed = .25f;

    /// <summary>
    /// Set by the first trigger contact and cleared only in StartDrop, so a drop reacts to a single
    /// contact per fall even though both Enter and Stay report.
    /// </summary>
    private bool collision;

    void Start()
    {
        gameObject.SetActiveRecursively(false);
        rainSplashParent.gameObject.SetActiveRecursively(false);

        for (int i = 0; i < 8; i++)
        {
            splashDrops[i].transform.localScale = Vector3.zero;
            // Each splash drop gets its own target size between 1 and 2, picked once here, so the
            // splash shape repeats on every reuse of this drop.
            splashDropsScaleCurve[i] = AnimationCurve.EaseInOut(0, 0, SplashSpeed, Random.Range(1f, 2f));  


        }

    }

    public void StartDrop()
    {
        gameObject.SetActiveRecursively(true);
        renderer.enabled = true;
        rainSplashParent.gameObject.SetActiveRecursively(false);
        collision = false;
        // Kinematic is set in TriggerMethod to pin the drop where it hit; clearing it here lets
        // gravity act again.
        rigidbody.isKinematic = false;

        for (int i = 0; i < 8; i++)
        {
            splashDrops[i].transform.localScale = Vector3.zero;

        }

        Physics.IgnoreLayerCollision(GameConfig.iWallLayer, GameConfig.iAcidDrop,true);

        vec3DropScale = transform.localScale;
        // The splash scale is the spawn scale with y quartered: AcidScript's 0.75 gives (0.75,
        // 0.1875, 0.75).
        vec3DropScale.y/=4;
    }

    IEnumerator dropCoroutine()
    {
        yield return new WaitForSeconds(SplashSpeed * Time.timeScale);
        changeDropScale = false;
        changeSplashDropsScale = false;

        for (int i = 0; i < 8; i++)
        {
            // Each splash drop gets a linear x/z path from its current world position to the
            // drop's centre, lasting five SplashSpeed intervals.
            splashDropsPosCurveX[i]= AnimationCurve.Linear(0, splashDrops[i].transform.position.x, SplashSpeed*5*Time.timeScale, transform.position.x);
            splashDropsPosCurveZ[i]= AnimationCurve.Linear(0, splashDrops[i].transform.position.z, SplashSpeed*5*Time.timeScale, transform.position.z);

        }

        yield return new WaitForSeconds((SplashSpeed * 10)*Time.timeScale);

        StopCoroutine("dropCoroutine");
        Zniszcz();
        yield break;

    }
    IEnumerator particleEmit()
    {
        yield return new WaitForSeconds(1.5f);

        changeDropScale = false;
        changeSplashDropsScale = false;

        StopCoroutine("particleEmit");
        Zniszcz();
        yield break;

    }


    void Zniszcz()
    {
        gameObject.SetActiveRecursively(false);
    } 

    void OnTriggerEnter(Collider col)
    {
        TriggerMethod(col);
    }
    void OnTriggerStay(Collider col)
    {
        TriggerMethod(col);
    }

    void TriggerMethod(Collider col)
    {

        if (!collision)
        {
            collision = true;
            // Freezing the rigidbody keeps the drop at the contact point for the splash or
            // particle phase.
            rigidbody.isKinematic = true;


            if (AdventureManager.Instance.CurrentHero.NPCObject.Equals(col.gameObject))
            {
                renderer.enabled = false;

                // Every child object is switched off, not only the renderer.
                for (int i = 0; i < transform.GetChildCount(); i++)
                {
                    transform.GetChild(i).gameObject.SetActiveRecursively(false);

                }

                particleEmitter.Emit();



                SoundSystem.Instance.PlayEvent(SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.snd_wnWeza_kwasRex);

                // A voice line starts only if neither of the two is already playing; Random.Range
                // with int bounds 0 and 2 returns 0 or 1, so each is equally likely.
                if (!SoundSystem.Instance.IsPlaying(SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.re_wn022)
                    && !SoundSystem.Instance.IsPlaying(SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.re_wn024))
                {
                    SoundSystem.Instance.PlayEvent(Random.Range(0, 2) == 0
                        ? SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.re_wn022
                        : SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.re_wn024);
                }


                if (
                    !CutsceneManager.Instance.IsCutscenePlaying(WWConsts.Cutscenes.AcidTouchedRex1) &&
                    !CutsceneManager.Instance.IsCutscenePlaying(WWConsts.Cutscenes.AcidTouchedRex2))
                {
                    CutsceneManager.Instance.
                        PlayCutsceneOnce(Random.Range(0, 2) == 0
                        ? WWConsts.Cutscenes.
                            AcidTouchedRex1
                        : WWConsts.Cutscenes.
                            AcidTouchedRex2);
                }

                StartCoroutine("particleEmit");
            }
            else
            {
                
                SoundSystem.Instance.PlayEvent(SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.snd_wnWeza_kapie);

                vec3DropPos.x = transform.position.x;
                vec3DropPos.z = transform.position.z;
                vec3DropPos = transform.position;

                transform.localScale = vec3DropScale;
                transform.position = vec3DropPos;

                // With time scale 1 and SplashSpeed 0.25, a width of 0.75 eases to 1.5 over 0.25
                // seconds.
                dropScaleCurveX = AnimationCurve.EaseInOut(0, vec3DropScale.x, SplashSpeed * Time.timeScale, vec3DropScale.x * 2);
                dropScaleCurveZ = AnimationCurve.EaseInOut(0, vec3DropScale.z, SplashSpeed * Time.timeScale, vec3DropScale.z * 2);

                dropScaleTime = Time.time * Time.timeScale;
                changeDropScale = true;

                rainSplashParent.gameObject.SetActiveRecursively(true);

                splashDropsScaleTime = Time.time * Time.timeScale;
                changeSplashDropsScale = true;

                StartCoroutine("dropCoroutine");
            }
        }
    }




    void Update()
    {
        if (changeDropScale)
        {

            // Only x and z follow the curves; y stays at the flattened height set in
            // TriggerMethod.
            transform.localScale =
            new Vector3(
            dropScaleCurveX.Evaluate((Time.time - dropScaleTime) * Time.timeScale),
            transform.localScale.y,
            dropScaleCurveZ.Evaluate((Time.time - dropScaleTime) * Time.timeScale)
            );
        }


        if (changeSplashDropsScale)
        {
            for (int i = 0; i < 8; i++)
            {
                // Splash drops use one curve value for both x and z, keeping them round, with a
                // fixed y of 0.25.
                splashDrops[i].transform.localScale = new Vector3(
                splashDropsScaleCurve[i].Evaluate((Time.time - splashDropsScaleTime) * Time.timeScale),
                .25f,
                splashDropsScaleCurve[i].Evaluate((Time.time - splashDropsScaleTime) * Time.timeScale)
                );

            }

        }
    }
}
