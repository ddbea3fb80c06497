/*
 * Builds the escape scene's single cutscene and plays it once when the scene starts. StartScene
 * passes null to LoadSubtitlesFromSound, registers the RootCutscene from CreateEscapeCutscene
 * under EscapeScriptConsts.Cutscenes.escape, then plays that same id. The id given to the builder
 * and the one given to PlayCutsceneOnce must stay equal, or the play call names a cutscene that
 * was never registered.
 */
using UnityEngine;

public class EscapeScriptConsts
{
    public class Cutscenes
    {
        /// <summary>
        /// Id of the escape cutscene, used both to register it and to play it.
        /// </summary>
        public static readonly int escape = 0;
    }
}
public class EscapeScript : BaseAdventureScene
{
    /// <summary>
    /// Overridden with an empty body, so the scene adds no footstep handling of its own.
    /// </summary>
    public override void FootstepsDisplacement()
    { }

    public override void StartScene()
    {
        SubtitlesManager.Instance.LoadSubtitlesFromSound(null);
        CutsceneScript.AddCutscenes(new RootCutscene[]{
            CreateEscapeCutscene(EscapeScriptConsts.Cutscenes.escape),
                });

        CutsceneScript.PlayCutsceneOnce(EscapeScriptConsts.Cutscenes.escape);
    }

    private RootCutscene CreateEscapeCutscene(int id)
    {
        // The root flags ignore the cursor lock and disable quick save. Entries are passed in
        // order: first a command group sets the break state to false, then Blocker-flagged speech
        // lines alternate with TimeBlocker pauses. The speech durations add up to 67 seconds
        // (5+3+2+2+3+2, then 5, 12, 3+2, 7 and 3+2+3+7+3+3), and the five pauses add up to 25
        // (4+2+13+3+3).
        RootCutscene root = new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
        new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
        new MovieTextCutscene(SoundSystemEvents.EscapeSpeech.Escape.na_wi117, 5.0f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.EscapeSpeech.Escape.na_wi118, 3.0f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.EscapeSpeech.Escape.al_wi119, 2.0f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.EscapeSpeech.Escape.fe_wi120, 2.0f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.EscapeSpeech.Escape.s1_wi121, 3.0f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.EscapeSpeech.Escape.s2_wi122, 2.0f, CutsceneFlags.Blocker),
        new TimeBlocker(4),
        new MovieTextCutscene(SoundSystemEvents.EscapeSpeech.Escape.na_wi123, 5.0f, CutsceneFlags.Blocker),
        new TimeBlocker(2),
        new MovieTextCutscene(SoundSystemEvents.EscapeSpeech.Escape.na_ws179, 12.0f, CutsceneFlags.Blocker),
        new TimeBlocker(13),
        new MovieTextCutscene(SoundSystemEvents.EscapeSpeech.Escape.s1_ws180, 3.0f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.EscapeSpeech.Escape.s2_ws181, 2.0f, CutsceneFlags.Blocker),
        new TimeBlocker(3),
        new MovieTextCutscene(SoundSystemEvents.EscapeSpeech.Escape.na_ws182, 7.0f, CutsceneFlags.Blocker),
        new TimeBlocker(3),
        new MovieTextCutscene(SoundSystemEvents.EscapeSpeech.Escape.s1_ws193, 3.0f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.EscapeSpeech.Escape.s1_ws194, 2.0f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.EscapeSpeech.Escape.s1_ws195, 3.0f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.EscapeSpeech.Escape.na_ws196, 7.0f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.EscapeSpeech.Escape.s1_ws197, 3.0f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.EscapeSpeech.Escape.s2_ws198, 3.0f, CutsceneFlags.Blocker)
        );
        return root;
    }
}
