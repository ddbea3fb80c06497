/*
 * Checks the order in which the liver palps are touched. AnimLivelPalp plays the touched palp and
 * its sound, then passes the palp's index on. While PlayLiverGame is on, each index must match the
 * order 3, 1, 2, 0. A correct touch steps the hole one frame toward 0, and a wrong touch clears
 * progress and replays the hole's dziura animation. The fourth correct touch in a row ends the
 * game, raises Verb_LiverGameFinished and queues LiverHoleClosed.
 */
using System.Collections.Generic;
using UnityEngine;

public class LiverScript : MonoBehaviour
{
    public Animation2D[] liverPalps;

    public Animation2D liverHole;

    private List<ushort> touchSequence;

    private bool playGame = false;

    public bool PlayLiverGame
    {
        get { return playGame; }
        set { playGame = value; }
    }

    private bool firstPalpTouchDone = false;

    private void Start()
    {
        // Puts every palp on frame 0 and the hole on frame 4, the frame SetLiverHoleOpen uses.
        SetLiverPalps();
    }

    private void SetLiverPalps()
    {
        for (ushort i = 0; i < liverPalps.Length; i++)
        {
            liverPalps[i].SetFrame(0);
        }

        SetLiverHoleOpen();
    }

    public void SetLiverHoleOpen()
    {
        liverHole.SetFrame(4);
    }

    public void SetLiverHoleClosed()
    {
        liverHole.SetFrame(0);
    }

    public void AnimLivelPalp(Animation2D liverPalp)
    {
        for (ushort i = 0; i < liverPalps.Length; i++)
        {
            if (liverPalps[i].Equals(liverPalp))
            {
                liverPalps[i].Play();
                SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.snd_wnWeza_wyrostek2RexPorusza);
                CheckLiverPalpsSequence(i);
                break;
            }
        }
    }

    /// <summary>
    /// Holds indices into liverPalps in the required touch order; its length of 4 is also the
    /// number of correct touches that finishes the game.
    /// </summary>
    private ushort[] touchSeqPattern = {3, 1, 2, 0};

    public void CheckLiverPalpsSequence(ushort palpNumber)
    {
        if (!playGame) return;

        if (!firstPalpTouchDone)
        {
            CutsceneManager.Instance.QueueCutscene(WWConsts.Cutscenes.PalpFirstTouch);
            firstPalpTouchDone = true;
        }

        if (touchSequence == null)
        {
            touchSequence = new List<ushort>();
        }

        touchSequence.Add(palpNumber);

        // Only the newest touch is compared, against the pattern slot at the same position. A
        // wrong palp is dropped along with the rest, so touches 3, 1, 0 clear the list and the
        // next try must start with 3 again.
        if (touchSequence[touchSequence.Count - 1] != touchSeqPattern[touchSequence.Count - 1])
        {
            touchSequence.Clear();
            liverHole.Play(AnimationEvents.WnetrzeWeza.scena.dziura, AnimationFlags.EVENT_ONCE);
            return;
        }
        // Starting from frame 4, four correct touches give frames 3, 2, 1 and 0.
        var frame = Mathf.Clamp(liverHole.CurrentFrame - 1, 0, 4);
        liverHole.SetFrame(AnimationEvents.WnetrzeWeza.scena.dziura, frame);

        if (touchSequence.Count == touchSeqPattern.Length)
        {
            playGame = false;
            AdventureManager.Instance.Trigger(AdventureTrigger.Verb_LiverGameFinished);
            CutsceneManager.Instance.GlobalBreakLock = true;
            CutsceneManager.Instance.QueueCutscene(WWConsts.Cutscenes.LiverHoleClosed);
        }
    }
}
