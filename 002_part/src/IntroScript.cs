/*
 * Builds the intro scene's single cutscene and plays it once when the scene starts. StartScene
 * passes null to LoadSubtitlesFromSound, registers the RootCutscene from CreateHakCutscene under
 * IntroScriptConsts.Cutscenes.haczyk, then plays that same id right away. The value given to the
 * builder and the one given to PlayCutsceneOnce must match.
 */
using UnityEngine;

public class IntroScriptConsts
{
    public class Cutscenes
    {
        /// <summary>
        /// Id used both to build and to play the intro cutscene.
        /// </summary>
        public static readonly int haczyk = 0;
    }
}
public class IntroScript : BaseAdventureScene
{
    /// <summary>
    /// Empty override, so the scene adds no footstep handling of its own.
    /// </summary>
    public override void FootstepsDisplacement()
    { }

    public override void StartScene()
    {
        SubtitlesManager.Instance.LoadSubtitlesFromSound(null);
        CutsceneScript.AddCutscenes(new RootCutscene[]{
            CreateHakCutscene(IntroScriptConsts.Cutscenes.haczyk),
                });

        // Runs right after AddCutscenes, so the cutscene is already registered when it is played.
        CutsceneScript.PlayCutsceneOnce(IntroScriptConsts.Cutscenes.haczyk);
    }

    private RootCutscene CreateHakCutscene(int id)
    {
        // The root flags ignore the cursor lock and disable quick save, and the first entry sets
        // the break state to false before any speech. After an opening 1.8-second TimeBlocker,
        // Blocker-flagged lines alternate between the kr_ and re_ sound events, with short pauses
        // between some of them. The line durations add up to 81.2 seconds, and the seven pauses
        // add up to 6.4 (1.8+0.4+2.2+0.5+0.3+0.4+0.8).
        RootCutscene root = new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
        new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
        new TimeBlocker(1.8f),
        new MovieTextCutscene(SoundSystemEvents.IntroSpeech.Intro.kr_in001, 2.4f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.IntroSpeech.Intro.re_in002, 1.0f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.IntroSpeech.Intro.kr_in003, 2.3f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.IntroSpeech.Intro.re_in004, 1.9f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.IntroSpeech.Intro.kr_in005, 7.2f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.IntroSpeech.Intro.re_in006, 0.8f, CutsceneFlags.Blocker),
        new TimeBlocker(0.4f),
        new MovieTextCutscene(SoundSystemEvents.IntroSpeech.Intro.kr_in007, 7.5f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.IntroSpeech.Intro.kr_in008, 3.2f, CutsceneFlags.Blocker),
        new TimeBlocker(2.2f),
        new MovieTextCutscene(SoundSystemEvents.IntroSpeech.Intro.re_in009, 0.9f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.IntroSpeech.Intro.kr_in010, 1.3f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.IntroSpeech.Intro.re_in011, 2.4f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.IntroSpeech.Intro.kr_in012, 3.9f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.IntroSpeech.Intro.re_in013, 0.9f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.IntroSpeech.Intro.kr_in014, 4.8f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.IntroSpeech.Intro.re_in015, 0.7f, CutsceneFlags.Blocker),
        new TimeBlocker(0.5f),
        new MovieTextCutscene(SoundSystemEvents.IntroSpeech.Intro.kr_in016, 7.4f, CutsceneFlags.Blocker),
        new TimeBlocker(0.3f),
        new MovieTextCutscene(SoundSystemEvents.IntroSpeech.Intro.re_in017, 1.7f, CutsceneFlags.Blocker),
        new TimeBlocker(0.4f),
        new MovieTextCutscene(SoundSystemEvents.IntroSpeech.Intro.kr_in018, 4.3f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.IntroSpeech.Intro.re_in019, 0.6f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.IntroSpeech.Intro.kr_in020, 4.9f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.IntroSpeech.Intro.re_in021, 3.2f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.IntroSpeech.Intro.kr_in022, 4.5f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.IntroSpeech.Intro.re_in023, 2.0f, CutsceneFlags.Blocker),
        new TimeBlocker(0.8f),
        new MovieTextCutscene(SoundSystemEvents.IntroSpeech.Intro.kr_in026, 8.1f, CutsceneFlags.Blocker),
        new MovieTextCutscene(SoundSystemEvents.IntroSpeech.Intro.kr_in028, 3.3f, CutsceneFlags.Blocker)
        );
        return root;
    }
}
