/*
 * Plays the game's closing dialogue. When the scene starts, StartScene loads subtitles, builds one
 * RootCutscene through CreateOutroCutscene and registers it with CutsceneScript under the id held
 * in OutroScriptConsts, then plays it once by that same id. The cutscene is a fixed sequence: a
 * command group, timed pauses and spoken lines, each line carrying its own duration. The id table
 * and the two calls on CutsceneScript must agree on the id, and registration has to come before
 * playback.
 */
using UnityEngine;

/// <summary>
/// Id table for this scene, shaped like the other scenes' consts classes: one nested class per kind
/// of id.
/// </summary>
public class OutroScriptConsts
{
    public class Cutscenes
    {
        /// <summary>
        /// Static readonly rather than const, so it cannot appear as a case label or attribute
        /// argument; compare it at run time.
        /// </summary>
        public static readonly int outro = 0;
    }
}
/// <summary>
/// Outro scene. It registers one long dialogue cutscene and starts it when the scene loads.
/// </summary>
public class OutroScript : BaseAdventureScene
{
    /// <summary>
    /// Empty override: this scene adds no footstep behaviour of its own.
    /// </summary>
    public override void FootstepsDisplacement()
    { }

    public override void StartScene()
    {
        // Runs first, before any cutscene is registered or played.
        SubtitlesManager.Instance.LoadSubtitlesFromSound(null);
        // The cutscene is registered under OutroScriptConsts.Cutscenes.outro, whose value is 0.
        CutsceneScript.AddCutscenes(new RootCutscene[]{
            CreateOutroCutscene(OutroScriptConsts.Cutscenes.outro),
                });

        // Plays by the id registered just above, so this call must stay after AddCutscenes.
        CutsceneScript.PlayCutsceneOnce(OutroScriptConsts.Cutscenes.outro);
    }

    /// <summary>
    /// Builds the cutscene only; it neither registers nor plays it. The first step is a command
    /// group that sets SetBreak to false. The twelve TimeBlocker pauses add up to 36.61 s (16.2 +
    /// 0.77 + 4.67 + 0.87 + 1.0 + 0.3 + 3.14 + 2.03 + 0.6 + 0.3 + 4.63 + 2.1), on top of the spoken
    /// lines. Worked start time: if the command group takes no time, kr_ou002 begins at 16.2 + 4.56
    /// = 20.76 s.
    /// </summary>
    private RootCutscene CreateOutroCutscene(int id)
    {
        // Quick save is disabled and the cursor lock is ignored for the whole outro. A 16.2 s
        // TimeBlocker runs before the first line, so nothing is spoken for that long. Playback
        // follows list order, not the numbers in the sound names: s2_ou008 plays before bu_ou007,
        // and kr_ou011 plays after bu_ou012. Every line is a Blocker, so changing one duration,
        // such as 4.56 for bu_ou001, shifts every later line. The fractional pauses (0.77, 4.67,
        // 3.14) fill the gaps between speakers.
        RootCutscene root = new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
        new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
        new TimeBlocker(16.2f),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.bu_ou001, 4.56f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.kr_ou002, 2.47f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.bu_ou003, 4.4f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.s2_ou008, 2.33f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.bu_ou007, 8.57f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.bu_ou009, 7.43f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.ra_ou010, 1.77f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.bu_ou012, 4.8f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.kr_ou011, 0.9f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.bu_ou014, 2.53f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.kr_ou013, 0.67f, CutsceneFlags.Blocker),
        new TimeBlocker(.77f),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.kr_ou015, 0.83f, CutsceneFlags.Blocker),
        new TimeBlocker(4.67f),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.bu_ou016, 2.13f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.s2_ou019, 1.5f, CutsceneFlags.Blocker),
        new TimeBlocker(.87f),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.s2_ou024, 2.9f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.bu_ou021, 3.0f, CutsceneFlags.Blocker),
        new TimeBlocker(1.0f),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.lu_ou022, .73f, CutsceneFlags.Blocker),
        new TimeBlocker(.3f),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.bu_ou023, 3.23f, CutsceneFlags.Blocker),
        new TimeBlocker(3.14f),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.og_ou025, 3.63f, CutsceneFlags.Blocker),
        new TimeBlocker(2.03f),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.zz_ou026, 3.6f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.bi_ou027, 4.04f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.zz_ou028, 6.06f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.ra_ou029, 1.0f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.zz_ou030, 4.74f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.kk_ou031, 1.83f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.se_ou032, 2.0f, CutsceneFlags.Blocker),
        new TimeBlocker(.6f),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.ra_ou033, 1.03f, CutsceneFlags.Blocker),
        new TimeBlocker(.3f),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.kk_ou034, 9.47f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.bu_ou035, 1.27f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.zz_ou036, 7.0f, CutsceneFlags.Blocker),
        new TimeBlocker(4.63f),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.kl_ou038, 3.03f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.pi_ou039, .87f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.bi_ou040, 1.5f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.kk_ou041, 1.9f, CutsceneFlags.Blocker),
        new TimeBlocker(2.1f),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.al_ou044, 1.4f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.zz_ou045, 6.23f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.sn_ou046, 3.64f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.bu_ou047, 3.83f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.ra_ou048, 1.2f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.og_ou049, 1.97f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.kr_ou051, 2.23f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.na_ou052, 5.77f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.na_ou053, 3.63f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.na_ou054, 3.07f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.na_ou055, 2.66f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.kw_ou056, 5.3f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.kr_ou057, 2.64f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.kw_ou058, 3.4f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.OutroSpeech.Outro.re_ou059, 1.0f, CutsceneFlags.Blocker)
        );
        // The root goes back to StartScene, which registers it with AddCutscenes and then plays
        // it; the last step is re_ou059 with 1.0 s.
        return root;
    }
}
