/*
 * Builds the scene's cutscenes as nested RootCutscene trees: a two-actor dialogue, an arrest
 * sequence that ends with a location change, two notice-board talks, and item pick-up and use
 * interactions. Every builder except the arrest one opens by wrapping a walk of
 * AdventureItemType.Kretes between a SetBreak true group and a SetBreak false group. In the
 * dialogue builders, each speech helper follows ActorAnimation entries built on the same sound
 * event, which ties those clips to that line. Most builders switch fast-forward on before the
 * dialogue and off again in a closing group that carries FastForwardMarker. The two notice talks
 * share CreateWysypiskoObwieszczenieCutscene, which supplies their opening steps.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Wysypisko Script.
/// </summary>
public partial class WysypiskoScript : BaseAdventureScene
{
    #region ReksioTalk
    /// <summary>
    /// Creates the reksio talk4 cutscene.
    /// </summary>
    /// <returns>
    /// The reksio talk4 cutscene.
    /// </returns>
    /// <param name='id'>
    /// Root cutscene id.
    /// </param>
    private RootCutscene CreateReksioTalk4Cutscene(int id)
    {
        // Kretes walks to WysypiskoConsts.Objects.enter1 facing ReksioObject, since the second
        // NPCWalkInfo argument is the look target, as the walk and look parameters of
        // CreateWysypiskoObwieszczenieCutscene show. The SetBreak true and false groups bracket
        // only that walk, and fast-forward is enabled in the same group that clears the break.
        // Three lines follow: kr_ws220, re_ws221 and kr_ws222. Each is an ActorAnimation on the
        // line's sound event followed by its speech helper. The first animation has no
        // FastForwardMarker, the second and third do, and so does the final group that turns
        // fast-forward off. The Konspira clip passes extra arguments 3.0f and 2.0f as given.
        return new RootCutscene(id,
                                CutsceneFlags.Blocker,
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(
                                                        WysypiskoConsts.Objects.enter1,
                                                        WysypiskoConsts.Objects.ReksioObject)),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
                                new ActorAnimation(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws220,
                                                   new AnimationClipInfo(
                                                       AdventureItemType.Kretes,
                                                       KretesAnimations.Nuda3)),
                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws220, CutsceneFlags.Blocker),
                                // Ok, tak, przywitam sie z pustka, co jak co, ale dzisiaj dziala.

                                new ActorAnimation(CutsceneFlags.FastForwardMarker,
                                                   SoundSystemEvents.WysypiskoSpeech.Wysypisko.re_ws221,
                                                   new AnimationClipInfo(
                                                       AdventureItemType.Reksio,
                                                       ReksioAnimations.Nuda_2)),
                                CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.re_ws221, CutsceneFlags.Blocker),

                                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                                                   SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws222,
                                                   new AnimationClipInfo(
                                                       AdventureItemType.Kretes,
                                                       KretesAnimations.Konspira, 3.0f, 2.0f)),
                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws222, CutsceneFlags.Blocker),
                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }
    #endregion

    /// <summary>
    /// Creates the wysypisko obwieszczenie cutscene.
    /// </summary>
    /// <returns>
    /// The wysypisko obwieszczenie cutscene.
    /// </returns>
    /// <param name='id'>
    /// Root cutscene id.
    /// </param>
    /// <param name='walk'>
    /// Kretes walk object.
    /// </param>
    /// <param name='look'>
    /// Kretes look object.
    /// </param>
    /// <param name='cuts'>
    /// Cutscene children.
    /// </param>
    public RootCutscene CreateWysypiskoObwieszczenieCutscene(int id, int walk, int look, params Cutscene[] cuts)
    {
        // Builds only the shared opening of a notice-board talk: SetBreak true, a Kretes walk to
        // object id walk facing object id look, SetBreak false, and then a separate group that
        // enables fast-forward. The root uses CutsceneFlags.Default rather than the Blocker flag
        // that the other single-actor roots in this class use. The helper never turns fast-forward
        // off and never quick-saves, so any closing steps have to come from the children the
        // caller passes. The id is used unchanged, so each caller must compute a distinct id per
        // variant, as the Talk1 and Talk2 builders do with their id - 1 offsets.
        RootCutscene cut = new RootCutscene(id,
                                            CutsceneFlags.Default,
                                            new CutsceneCommandGroup(
                                                new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
                                            new NPCMoveCutscene(AdventureItemType.Kretes,
                                                                new NPCWalkInfo(walk, look)),
                                            new CutsceneCommandGroup(
                                                new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
                                            new CutsceneCommandGroup(
                                                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true))
                                            );

        // Adds the caller's children after the four fixed steps, in the order given, so every
        // passed cutscene sits after the walk and the fast-forward enable. Because cuts is a
        // params array, a call with no extra arguments passes an empty array and the result is
        // just the walk sequence.
        cut.AppendCutscenes(cuts);

        // Returns the same instance that AppendCutscenes extended, so the caller gets the fixed
        // opening followed by all of its own children in one root.
        return cut;
    }

    #region AresztowanieRuchuOporu
    /// <summary>
    /// Creates the aresztowanie ruchu oporu cutscene.
    /// </summary>
    /// <returns>
    /// The aresztowanie ruchu oporu cutscene.
    /// </returns>
    /// <param name='id'>
    /// Root cutscene id.
    /// </param>
    public RootCutscene CreateAresztowanieRuchuOporuCutscene(int id)
    {
        // The three phase groups are built first and then placed as children of the root below.
        // fase1 and fase2 get group ids 1 and 2, the same two numbers listed by the EventBlocker
        // placed right after them in the root, and fase4 gets id 10.
        BaseGroupCutscene fase1, fase2, fase4;

        // The first entry path is an ArrayList of two nodes read from the inherited Nodes table.
        // The lookups run when this builder is called, not when the cutscene plays, so fe_enter_2
        // and fe_enter_3 must already be present in Nodes by then.
        ArrayList fernandoPath = new ArrayList();
        // The order of the Add calls is the order of the path, so the actor heads for fe_enter_2
        // before fe_enter_3; swapping these lines reverses the route.
        fernandoPath.Add(Nodes[WysypiskoConsts.Nodes.fe_enter_2]);
        fernandoPath.Add(Nodes[WysypiskoConsts.Nodes.fe_enter_3]);

        // The second path mirrors the first with al_enter_2 then al_enter_3. Both lists go to
        // NPCWalkInfo with the same false flag and 0, so the two entries differ only in their
        // nodes and in the actor that walks them.
        ArrayList alfredoPath = new ArrayList();
        // As with the first path, the indexer lookup happens here at build time, so a missing
        // al_enter_2 or al_enter_3 entry surfaces when this method runs rather than later.
        alfredoPath.Add(Nodes[WysypiskoConsts.Nodes.al_enter_2]);
        alfredoPath.Add(Nodes[WysypiskoConsts.Nodes.al_enter_3]);

        // Group 1 stages the first entry. FernandoWy follows fernandoPath and plays RozgladaSie,
        // then Straznik1Wy walks to straznik1Lapie facing fernandoWy and plays Blokuje. The
        // guard's NPCWalkInfo takes a third argument 1, where the Kretes walks elsewhere pass only
        // walk and look. That value is passed as given. This group is listed after the root's
        // opening command group, which teleports both actors onto the Sciezka path at their start
        // objects and sets camera follow on fernandoWy.
        fase1 = new BaseGroupCutscene(1,
                                      CutsceneFlags.Default,
                                      new NPCMoveCutscene(AdventureItemType.FernandoWy,
                                                          new NPCWalkInfo(false, fernandoPath, 0)),
                                      new ActorAnimation(
                                          new AnimationClipInfo(
                                              AdventureItemType.FernandoWy,
                                              FernandoAnimations.RozgladaSie)),
                                      new NPCMoveCutscene(AdventureItemType.Straznik1Wy,
                                      new NPCWalkInfo(WysypiskoConsts.Objects.straznik1Lapie,
                                                      WysypiskoConsts.Objects.fernandoWy, 1)),
                                      new ActorAnimation(
                                          new AnimationClipInfo(
                                              AdventureItemType.Straznik1Wy,
                                              StraznikAnimations.Blokuje))
                                      );

        // Group 2 repeats the pattern for AlfredoWy and Straznik2Wy, but it starts with a nested
        // group that holds a 0.4 second TimeBlocker, an EnableFadeFollow FadeIn command on
        // FernandoWy and a camera FadeIn. The fade-in therefore lives here rather than in the
        // root's opening group. The EnableFadeFollow FadeOut on the same actor near the end of the
        // root is its counterpart. Straznik2Wy walks to straznik2Lapie facing AlfredoObject, with
        // the same trailing 1 that the first guard's walk uses.
        fase2 = new BaseGroupCutscene(2,
                                      CutsceneFlags.Default,
                                      new BaseGroupCutscene(CutsceneFlags.Default,
                                                            new TimeBlocker(0.4f),
                                                            new CutsceneCommandGroup(
                                                                new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.FernandoWy, FadeType.FadeIn)),
                                                            new CameraFadeCutscene(FadeType.FadeIn)
                                                            ),
                                      new NPCMoveCutscene(AdventureItemType.AlfredoWy,
                                                            new NPCWalkInfo(false, alfredoPath, 0)
                                                        ),
                                      new ActorAnimation(
                                          new AnimationClipInfo(
                                              AdventureItemType.AlfredoWy,
                                              AlfredoAnimations.RozgladaSie)),
                                      new NPCMoveCutscene(AdventureItemType.Straznik2Wy,
                                      new NPCWalkInfo(WysypiskoConsts.Objects.straznik2Lapie,
                                                      WysypiskoConsts.Objects.AlfredoObject, 1)),
                                      new ActorAnimation(
                                          new AnimationClipInfo(
                                              AdventureItemType.Straznik2Wy,
                                              StraznikAnimations.Blokuje))
                                      );

        // Group 10 is the exit march that follows the dialogue. Straznik2Wy walks to walk_1 and
        // then walk_4, and a 2.0 second TimeBlocker follows. FernandoWy and AlfredoWy are each
        // sent to walk_4, and a 1.0 second TimeBlocker follows. Last, Straznik1Wy walks to walk_1
        // and then walk_4. Every NPCWalkInfo here passes -1 as its second argument and 0 as its
        // third. Moving entries or changing the blockers alters how the actors are spaced on the
        // way out, and the root's later 3.0 and 2.0 second blockers and the fade-out come after
        // this group.
        fase4 = new BaseGroupCutscene(10,
                                      CutsceneFlags.Default,
                                      new NPCMoveCutscene(AdventureItemType.Straznik2Wy,
                                                          CutsceneFlags.Default,
                                                          new NPCWalkInfo(
                                                              WysypiskoConsts.Objects.walk_1, -1, 0),
                                                          new NPCWalkInfo(
                                                              WysypiskoConsts.Objects.walk_4, -1, 0)),
                                      new TimeBlocker(2.0f),
                                      new NPCMoveCutscene(AdventureItemType.FernandoWy, CutsceneFlags.Default,
                                                          new NPCWalkInfo(
                                                              WysypiskoConsts.Objects.walk_4, -1, 0)),
                                      new NPCMoveCutscene(AdventureItemType.AlfredoWy, CutsceneFlags.Default,
                                                          new NPCWalkInfo(
                                                              WysypiskoConsts.Objects.walk_4, -1, 0)),
                                      new TimeBlocker(1.0f),
                                      new NPCMoveCutscene(AdventureItemType.Straznik1Wy,
                                                          CutsceneFlags.Default,
                                                          new NPCWalkInfo(
                                                              WysypiskoConsts.Objects.walk_1, -1, 0),
                                                          new NPCWalkInfo(
                                                              WysypiskoConsts.Objects.walk_4, -1, 0))
                                      );

        // The root is a Blocker with DisableQuickSave. Its opening group clears the break and
        // fast-forward, makes AlfredoWy and FernandoWy ignore walk-surface collision on Sciezka,
        // teleports all four NPCs to their start objects (the pair also pass MainCamera) and sets
        // camera follow on fernandoWy. After fase1, fase2 and EventBlocker(-1, false, 1, 2),
        // fast-forward is enabled. Each line's speech helper follows animations on the same event,
        // with FastForwardMarker on the first animation from the second line on. The root closes
        // with fase4, timed fade-outs, Verb_E3_RuchOporuPojmany plus SetLocation Wiezienie, and a
        // QuickSave group last.
        return new RootCutscene(id,
                                   CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,//sciezka
                                   //spotkanie
                                   new CutsceneCommandGroup(
                                       new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                       new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                                       new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision,
                                                           AdventureItemType.AlfredoWy,
                                                           WysypiskoConsts.Path.Sciezka, true),
                                       new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision,
                                                           AdventureItemType.FernandoWy,
                                                           WysypiskoConsts.Path.Sciezka, true),
                                       new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.AlfredoWy,
                                                           WysypiskoConsts.Path.Sciezka,
                                                           WysypiskoConsts.Objects.alfredoStart,
                                                           WysypiskoConsts.Objects.MainCamera),
                                       new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.FernandoWy,
                                                           WysypiskoConsts.Path.Sciezka,
                                                           WysypiskoConsts.Objects.fernandoStart,
                                                           WysypiskoConsts.Objects.MainCamera),
                                       new CutsceneCommand(CutsceneCommandType.TeleportNPC,
                                                           AdventureItemType.Straznik1Wy,
                                                           WysypiskoConsts.Path.Sciezka,
                                                           WysypiskoConsts.Objects.straznik1Start),
                                       new CutsceneCommand(CutsceneCommandType.TeleportNPC,
                                                           AdventureItemType.Straznik2Wy,
                                                           WysypiskoConsts.Path.Sciezka,
                                                           WysypiskoConsts.Objects.straznik2Start),
                                       new CutsceneCommand(CutsceneCommandType.SetCameraFollow,
                                                           WysypiskoConsts.Objects.fernandoWy, true)),
                                   fase1,
                                   fase2,

                                   new EventBlocker(-1, false, 1, 2),

                                   new CutsceneCommandGroup(
                                       new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
                                   new ActorAnimation(SoundSystemEvents.WysypiskoSpeech.Wysypisko.s1_ws168,
                                                      new AnimationClipInfo(
                                                          AdventureItemType.Straznik1Wy,
                                                          StraznikAnimations.Grozi)),
                                   new ActorAnimation(SoundSystemEvents.WysypiskoSpeech.Wysypisko.s1_ws168,
                                                      new AnimationClipInfo(
                                                          AdventureItemType.FernandoWy,
                                                          FernandoAnimations.Przeszkadzajka)),
                                   new ActorAnimation(SoundSystemEvents.WysypiskoSpeech.Wysypisko.s1_ws168,
                                                      new AnimationClipInfo(
                                                          AdventureItemType.AlfredoWy,
                                                          AlfredoAnimations.CzyPada)),
                                   //Strozel: Co?...

                                   CutsceneHelpers.Straznik1WySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.s1_ws168),
                                   //Strozel: Co to ma znaczyc?...

                                   new ActorAnimation(CutsceneFlags.FastForwardMarker,
                                                      SoundSystemEvents.WysypiskoSpeech.Wysypisko.fe_ws169,
                                                      new AnimationClipInfo(
                                                          AdventureItemType.FernandoWy,
                                                          FernandoAnimations.GiveItem)),
                                   new ActorAnimation(
                                       SoundSystemEvents.WysypiskoSpeech.Wysypisko.fe_ws169,
                                       new AnimationClipInfo(
                                           AdventureItemType.AlfredoWy,
                                           AlfredoAnimations.nuda3)
                                       ),
                                   CutsceneHelpers.FernandoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.fe_ws169),
                                   //Fernando: Tu STRAZNICY zatrzymali uczciwego obywatela...

                                   new ActorAnimation(CutsceneFlags.FastForwardMarker,
                                                      SoundSystemEvents.WysypiskoSpeech.Wysypisko.s2_ws170,
                                                      new AnimationClipInfo(
                                                          AdventureItemType.Straznik2Wy,
                                                          StraznikAnimations.Gada_wrogo)),
                                   new ActorAnimation(
                                       SoundSystemEvents.WysypiskoSpeech.Wysypisko.s2_ws170,
                                       new AnimationClipInfo(
                                           AdventureItemType.AlfredoWy,
                                           AlfredoAnimations.nuda4)
                                       ),
                                   CutsceneHelpers.Straznik2WySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.s2_ws170),
                                   //Strozel: I mial racje!...

                                   new ActorAnimation(CutsceneFlags.FastForwardMarker,
                                                      SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws171,
                                                      new AnimationClipInfo(
                                                          AdventureItemType.AlfredoWy,
                                                          AlfredoAnimations.nuda1)),
                                   new ActorAnimation(
                                       CutsceneFlags.DontRepeat,
                                       SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws171,
                                       new AnimationClipInfo(
                                           AdventureItemType.FernandoWy,
                                           FernandoAnimations.RozgladaSie)
                                       ),
                                   CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws171),
                                   //Alfredo: Mam! Podrzucili zawiniatko!...

                                   new ActorAnimation(CutsceneFlags.FastForwardMarker,
                                                      SoundSystemEvents.WysypiskoSpeech.Wysypisko.s1_ws172,
                                                      new AnimationClipInfo(
                                                          AdventureItemType.Straznik1Wy,
                                                          StraznikAnimations.Gada_wrogo)),
                                   new ActorAnimation(
                                       SoundSystemEvents.WysypiskoSpeech.Wysypisko.s1_ws172,
                                       new AnimationClipInfo(
                                           AdventureItemType.Straznik2Wy,
                                           StraznikAnimations.Smieje_sie),
                                       new AnimationClipInfo(
                                           AdventureItemType.Straznik2Wy,
                                           StraznikAnimations.Oglada_sie),
                                       new AnimationClipInfo(
                                           AdventureItemType.Straznik2Wy,
                                           StraznikAnimations.Odznaka)
                                       ),
                                   new ActorAnimation(
                                       SoundSystemEvents.WysypiskoSpeech.Wysypisko.s1_ws172,
                                       new AnimationClipInfo(
                                           AdventureItemType.AlfredoWy,
                                           AlfredoAnimations.nuda4),
                                       new AnimationClipInfo(
                                           AdventureItemType.AlfredoWy,
                                           AlfredoAnimations.drapie),
                                       new AnimationClipInfo(
                                           AdventureItemType.AlfredoWy,
                                           AlfredoAnimations.Moknie)
                                       ),
                                   new ActorAnimation(
                                       CutsceneFlags.DontRepeat,
                                       SoundSystemEvents.WysypiskoSpeech.Wysypisko.s1_ws172,
                                       new AnimationClipInfo(
                                           AdventureItemType.FernandoWy,
                                           FernandoAnimations.Konspira)
                                       ),
                                   CutsceneHelpers.Straznik1WySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.s1_ws172),
                                   //Strozel: Co tam jest najciekawszego?...

                                   new ActorAnimation(
                                       CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                                       SoundSystemEvents.WysypiskoSpeech.Wysypisko.fe_ws173,
                                       new AnimationClipInfo(
                                           AdventureItemType.FernandoWy,
                                           FernandoAnimations.GiveItem)),
                                   // Strazniku, sami to obejrzyjcie...

                                   CutsceneHelpers.FernandoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.fe_ws173),
                                   new ActorAnimation(
                                       CutsceneFlags.FastForwardMarker,
                                       SoundSystemEvents.WysypiskoSpeech.Wysypisko.s1_ws174,
                                       new AnimationClipInfo(
                                           AdventureItemType.Straznik1Wy,
                                           StraznikAnimations.Gada_wrogo)),
                                   // Niczego nie widzimy...

                                   new ActorAnimation(
                                       CutsceneFlags.DontRepeat,
                                       SoundSystemEvents.WysypiskoSpeech.Wysypisko.s1_ws174,
                                       new AnimationClipInfo(
                                           AdventureItemType.Straznik2Wy,
                                           StraznikAnimations.Smieje_sie)),
                                   // Chlop ich robi w konia...

                                   CutsceneHelpers.Straznik1WySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.s1_ws174),
                                   // Za zniewaganie stroza grozi odpowiedzialnosc karna, panie Pimko!...

                                   new ActorAnimation(
                                       CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                                       SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws175,
                                       new AnimationClipInfo(
                                           AdventureItemType.AlfredoWy,
                                           AlfredoAnimations.bad2)),
                                   // To jakas pomylka...

                                   new ActorAnimation(
                                       CutsceneFlags.DontRepeat,
                                       SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws175,
                                       new AnimationClipInfo(
                                           AdventureItemType.FernandoWy,
                                           FernandoAnimations.RozgladaSie)),
                                   // Chlop ich oklamal...

                                   CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws175),
                                   new ActorAnimation(
                                       CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                                       SoundSystemEvents.WysypiskoSpeech.Wysypisko.fe_ws176,
                                       new AnimationClipInfo(
                                           AdventureItemType.FernandoWy,
                                           FernandoAnimations.TakeItem)),
                                   new ActorAnimation(
                                       SoundSystemEvents.WysypiskoSpeech.Wysypisko.fe_ws176,
                                       new AnimationClipInfo(
                                           AdventureItemType.AlfredoWy,
                                           AlfredoAnimations.bad1)),
                                   // Juz niedlugo...

                                   CutsceneHelpers.FernandoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.fe_ws176),

                                   new ActorAnimation(
                                       CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                                       SoundSystemEvents.WysypiskoSpeech.Wysypisko.s1_ws177,
                                       new AnimationClipInfo(
                                           AdventureItemType.Straznik1Wy,
                                           StraznikAnimations.RecePas)),
                                   // Ostatni raz daje wam szanse ... w pace

                                   CutsceneHelpers.Straznik1WySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.s1_ws177),
                                   // Palaczu poczestuj kolege. (chichotanie)

                                   new ActorAnimation(
                                       CutsceneFlags.FastForwardMarker,
                                       SoundSystemEvents.WysypiskoSpeech.Wysypisko.s2_ws178,
                                       new AnimationClipInfo(
                                           AdventureItemType.Straznik2Wy,
                                           StraznikAnimations.ZabawaPala)),
                                   new ActorAnimation(
                                       SoundSystemEvents.WysypiskoSpeech.Wysypisko.s2_ws178,
                                       new AnimationClipInfo(
                                           AdventureItemType.AlfredoWy,
                                           AlfredoAnimations.Moknie)
                                       ),
                                   CutsceneHelpers.Straznik2WySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.s2_ws178),
                                   // Chcecie wyjac paczke - prosze sobie nie zartowac, pali sie!...

                                   new CutsceneCommandGroup(
                                       CutsceneFlags.FastForwardMarker,
                                       new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
                                   fase4,
                                   new TimeBlocker(3.0f),
                                   new CutsceneCommandGroup(
                                       new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.FernandoWy, false),
                                       new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.FernandoWy, FadeType.FadeOut)
                                       ),
                                   new TimeBlocker(2.0f),
                                   new CameraFadeCutscene(FadeType.FadeOut, CutsceneFlags.Blocker, 1.0f),
                                   new CutsceneCommandGroup(
                                       new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E3_RuchOporuPojmany),
                                       new CutsceneCommand(CutsceneCommandType.SetLocation, Location.Wiezienie)
                                   ),
                                   new CutsceneCommandGroup(
                                       new CutsceneCommand(CutsceneCommandType.QuickSave)
                                   )
                                   );


    }
    #endregion

    #region Obwieszczenie_Talk_1
    /// <summary>
    /// Offsets three constants by id - 1. With id 1, the cutscene id, walk object and look object
    /// are epizod5_obwieszczenie_1_Wysypisko_talk_1, obwieszczenie_talk and obwieszczenie_look
    /// themselves. With id 3, each is its constant plus 2. The single offset keeps the walk and
    /// look targets matched to the variant, which relies on those object ids being consecutive for
    /// every id the caller uses. The appended children hold three Kretes lines taken from
    /// SoundSystemEvents.WiezienieSpeech. Each line is an ActorAnimation with FastForwardMarker and
    /// two Kretes clips, followed by its speech helper, and only the middle animation also has
    /// DontRepeat.
    /// </summary>
    private RootCutscene CreateWysypiskoObwieszczenieTalk1Cutscene(int id)
    {
        // After the lines, TriggerEvent Verb_E5_Obwieszczenie_First fires with no condition around
        // it. Next comes an InvokeMethodCutscene that calls incTriggerKostium on
        // E6_ZdemaskowacBurmistrzaTask, placed before ConditionalGroupCutscene 1, which checks
        // TriggerKostiumCheck on that same AdventureObject with AbortOnFalse. Nested inside it,
        // ConditionalGroupCutscene 2 tests E5_MagnesTask against AdventureState.ItemNotSpawnedYet,
        // also with AbortOnFalse. Verb_E5_MagnesTask_Start and BounceTaskUI sit only in that
        // innermost group, so both conditions stand above them. Both conditional groups are
        // Blockers. The last child is a QuickSave group, and none of the children turns
        // fast-forward off.
        return this.CreateWysypiskoObwieszczenieCutscene(
            WysypiskoConsts.Cutscenes.epizod5_obwieszczenie_1_Wysypisko_talk_1 + id - 1,
            WysypiskoConsts.Objects.obwieszczenie_talk + id - 1,
            WysypiskoConsts.Objects.obwieszczenie_look + id - 1,

            new ActorAnimation(CutsceneFlags.FastForwardMarker,
                               SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi124a,
                               new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
                               new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown)),
            // To jej przygotuje taka propagande sukcesu az jej aparat naderwie...

            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi124a),

            new ActorAnimation(
                CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi124b,
                new AnimationClipInfo(AdventureItemType.Kretes,
                                      KretesAnimations.czypada),
                new AnimationClipInfo(AdventureItemType.Kretes,
                                      KretesAnimations.Gada1)),
            // I najlepsze w tym, ze bedzie tam czytala o swojej niebywalej kuracji odchudzajacej...

            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi124b),

            new ActorAnimation(CutsceneFlags.FastForwardMarker,
                               SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi124c,
                               new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
                               new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1)),
            // A malpe mozna zaczepic..

            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi124c),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.TriggerEvent,
                                    AdventureTrigger.Verb_E5_Obwieszczenie_First)),

            new InvokeMethodCutscene(
                AdventureItemType.E6_ZdemaskowacBurmistrzaTask,
                "incTriggerKostium"),
            // Cutscenka do wykrywania czy mozemy uzyc kostiumu

            new ConditionalGroupCutscene(1,
                                         CutsceneFlags.Blocker,
                                         AdventureItemType.E6_ZdemaskowacBurmistrzaTask,
                                         InvokeObjectType.AdventureObject,
                                         AbortConditionMode.AbortOnFalse,
                                         "TriggerKostiumCheck",
                                         new ConditionalGroupCutscene(2,
                                                                      CutsceneFlags.Blocker,
                                                                      AdventureItemType.E5_MagnesTask,
                                                                      InvokeObjectType.AdventureObject,
                                                                      AbortConditionMode.AbortOnFalse,
                                                                      AdventureState.ItemNotSpawnedYet,
                                                                      new CutsceneCommandGroup(
                                                                          new CutsceneCommand(
                                                                              CutsceneCommandType.TriggerEvent,
                                                                              AdventureTrigger.Verb_E5_MagnesTask_Start),
                                                                          new CutsceneCommand(
                                                                              CutsceneCommandType.BounceTaskUI)))),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave))
        );
    }

    #endregion

    #region Obwieszczenie_Talk_2
    /// <summary>
    /// Uses the same id - 1 offsets as the first talk but starts from the
    /// epizod5_obwieszczenie_1_Wysypisko_talk_2 base. The walk and look objects use the same
    /// obwieszczenie_talk and obwieszczenie_look bases, so talks 1 and 2 built with equal ids send
    /// Kretes to the same spot and differ only in cutscene id and content. With id 2, for example,
    /// both target obwieszczenie_talk + 1 and obwieszczenie_look + 1.
    /// </summary>
    private RootCutscene CreateWysypiskoObwieszczenieTalk2Cutscene(int id)
    {
        // Only one line is appended: a single ActorAnimation with FastForwardMarker lists four
        // Kretes clips on the kr_wi125 event, including Konspira with extra arguments 2.0f and
        // 2.0f, and its speech helper follows. These children fire no trigger and run no
        // conditional check or quick save. Nothing in them turns off the fast-forward that the
        // shared opening enabled.
        return this.CreateWysypiskoObwieszczenieCutscene(
            WysypiskoConsts.Cutscenes.epizod5_obwieszczenie_1_Wysypisko_talk_2 + id - 1,
            WysypiskoConsts.Objects.obwieszczenie_talk + id - 1,
            WysypiskoConsts.Objects.obwieszczenie_look + id - 1,

            // Hop... hop... (spada kawal muru z posteru)

            new ActorAnimation(CutsceneFlags.FastForwardMarker,
                               SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi125,
                               new AnimationClipInfo(AdventureItemType.Kretes,
                                                     KretesAnimations.Drapie),
                               new AnimationClipInfo(AdventureItemType.Kretes,
                                                     KretesAnimations.Konspira, 2.0f, 2.0f),
                               new AnimationClipInfo(AdventureItemType.Kretes,
                                                     KretesAnimations.czypada),
                               new AnimationClipInfo(AdventureItemType.Kretes,
                                                     KretesAnimations.Gada1)),
            // Uraaa!!! Spada jak swieze buleczki!

            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi125)
        );
    }

    #endregion

    #region HaczykTake

    /// <summary>
    /// Creates the haczyk take cutscene.
    /// </summary>
    /// <returns>
    /// The haczyk take cutscene.
    /// </returns>
    /// <param name='id'>
    /// Root cutscene id.
    /// </param>
    private RootCutscene CreateHaczykTakeCutscene(int id)
    {
        // The hook pickup: Kretes walks to haczykTake facing haczykTakeLook with fast-forward off.
        // Footstep graphics are switched off with the break release and stay off until the closing
        // FastForwardMarker group turns them back on and disables fast-forward. IdleBlocker(-1,
        // AlfredoWy) comes before the pickup group. In that Blocker group, TakeGround plays with
        // DontRepeat, then a 0.8 second TimeBlocker places the item UI update for Haczyk and the
        // Verb_E2_HaczykTask_Done and Verb_HaczykTake triggers partway into the animation. Kretes
        // then walks back to KretesObject facing MainCamera, fast-forward is enabled for kr_ws009,
        // and a QuickSave group ends the sequence.
        return new RootCutscene(id,
                                CutsceneFlags.Blocker,
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(
                                                        WysypiskoConsts.Objects.haczykTake,
                                                        WysypiskoConsts.Objects.haczykTakeLook)),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)),

                                new IdleBlocker(-1, AdventureItemType.AlfredoWy),

                                new BaseGroupCutscene(CutsceneFlags.Blocker,
                                                      new ActorAnimation(
                                                          CutsceneFlags.DontRepeat,
                                                          new AnimationClipInfo(AdventureItemType.Kretes,
                                                                                KretesAnimations.TakeGround)),
                                                      new TimeBlocker(0.8f),
                                                      new CutsceneCommandGroup(
                                                          new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Haczyk),
                                                          new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_HaczykTask_Done),
                                                          new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_HaczykTake))
                                                      ),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(
                                                        WysypiskoConsts.Objects.KretesObject,
                                                        WysypiskoConsts.Objects.MainCamera)),

                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),

                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws009, CutsceneFlags.Blocker),
                                // Ooo cos magnetycznego?...
                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),

                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.QuickSave))

                                );
    }
    #endregion

    #region PlakatTake

    /// <summary>
    /// Creates the plakat take cutscene.
    /// </summary>
    /// <returns>
    /// The plakat take cutscene.
    /// </returns>
    /// <param name='id'>
    /// Root cutscene id.
    /// </param>
    private RootCutscene CreatePlakatTakeCutscene(int id)
    {
        // Follows the same shape as the hook pickup, but with the plakatTake and plakatTakeLook
        // objects and the TakeMiddle2 clip. Here the TimeBlocker before the item steps is 0.6
        // seconds, and a SoundEventCutscene for snd_Wysyp_plakat is placed between it and the
        // command group. That group fires Verb_PlakatWysypiskoUse before the item UI update for
        // PlakatWysypisko, the reverse of the hook version, where the UI update comes first.
        // Footstep graphics again stay off from the break release until the closing
        // FastForwardMarker group, and the QuickSave group is the last child.
        return new RootCutscene(id,
                                CutsceneFlags.Blocker,
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(
                                                        WysypiskoConsts.Objects.plakatTake,
                                                        WysypiskoConsts.Objects.plakatTakeLook)),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)),

                                new IdleBlocker(-1, AdventureItemType.AlfredoWy),

                                new BaseGroupCutscene(CutsceneFlags.Blocker,
                                                      new ActorAnimation(
                                                          CutsceneFlags.DontRepeat,
                                                          new AnimationClipInfo(AdventureItemType.Kretes,
                                                                                KretesAnimations.TakeMiddle2)),
                                                      new TimeBlocker(0.6f),
                                                      new SoundEventCutscene(
                                                          SoundSystemEvents.WysypiskoSpeech.Wysypisko.snd_Wysyp_plakat),
                                                      new CutsceneCommandGroup(
                                                          new CutsceneCommand(CutsceneCommandType.TriggerEvent,
                                                                              AdventureTrigger.Verb_PlakatWysypiskoUse),
                                                          new CutsceneCommand(CutsceneCommandType.UpdateItemUI,
                                                                              AdventureItemType.PlakatWysypisko))),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(
                                                        WysypiskoConsts.Objects.KretesObject,
                                                        WysypiskoConsts.Objects.MainCamera)),

                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),

                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws154, CutsceneFlags.Blocker),
                                // Plakat moze sie jeszcze przydac

                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),

                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.QuickSave))
                                );
    }
    #endregion

    #region KamienieUse

    /// <summary>
    /// Creates the kamienie use cutscene.
    /// </summary>
    /// <returns>
    /// The kamienie use cutscene.
    /// </returns>
    /// <param name='id'>
    /// Root cutscene id.
    /// </param>
    private RootCutscene CreateKamienieUseCutscene(int id)
    {
        // The shortest interaction: Kretes walks to kamienieUse facing MainCamera rather than a
        // dedicated look object. Fast-forward is enabled in the same group that releases the
        // break, before the IdleBlocker on AlfredoWy. A single Blocker speech line, kr_ws012,
        // follows. The closing FastForwardMarker group only turns fast-forward off. This builder
        // fires no trigger, updates no item, leaves footstep graphics untouched and adds no
        // QuickSave group, so running it changes nothing beyond the walk and the line.
        return new RootCutscene(id,
                                CutsceneFlags.Blocker,
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
                                new NPCMoveCutscene(AdventureItemType.Kretes,
                                                    new NPCWalkInfo(
                                                        WysypiskoConsts.Objects.kamienieUse,
                                                        WysypiskoConsts.Objects.MainCamera)),
                                new CutsceneCommandGroup(
                                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),

                                new IdleBlocker(-1, AdventureItemType.AlfredoWy),

                                CutsceneHelpers.KretesSpeechCutscene(
                                    SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws012, CutsceneFlags.Blocker),
                                // Proba odwrocenia uwagi stroza, nie, nie - za duzo tego bedzie


                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false))
                                );
    }
    #endregion
}
