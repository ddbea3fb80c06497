/*
 * Builds one scripted scene of the RuchOporuScript adventure scene as a flat, ordered list of
 * cutscene steps that the returned RootCutscene runs in sequence. It first places Kretes, makes
 * the camera and fade follow him, fades in and walks Alfredo and Fernando up to him. A dialogue of
 * speech events fe_ro037 through fe_ro061 follows, and every line is wrapped in the same block of
 * fast-forward toggles, head-look targets, body animations and a speech helper. It ends by
 * resetting the head targets, firing four adventure triggers and issuing a quick save. The only
 * scene state it reads is this.SceneObjects, and it reads it while the list is built.
 */
using UnityEngine;

public partial class RuchOporuScript : BaseAdventureScene
{
	/// <summary>
	/// Returns a new RootCutscene on every call, with id passed through unchanged, and caches
	/// nothing, so two calls give two separate step trees. The SceneObjects lookup for lupa_place
	/// runs while this array is being built, so that key must already be in SceneObjects when this
	/// method is called, not only when the cutscene later plays. Steps run in array order, so the
	/// opening group must come before the NPCMoveCutscene for Kretes. The FadeIn comes only after
	/// Kretes has been teleported and moved, with the camera and the fade already following him.
	/// </summary>
	private RootCutscene CreateKretesExit1ModulLupa(int id)
	{
		// The root carries DisableQuickSave, and the only QuickSave command is the final step,
		// after all four TriggerEvent commands. Each line follows the same pattern:
		// EnableFastForward true, then SetHeadController for all three actors, then ActorAnimation
		// entries keyed to the same speech event (split per actor for kr_ro040, al_ro041, fe_ro052
		// and fe_ro061), then the speaker's CutsceneHelpers call, then a FastForwardMarker group
		// setting it false. Kretes mostly gets None on his own lines, but looks at Alfredo for
		// kr_ro045 and kr_ro055 and at Fernando for kr_ro059. After fe_ro061 no new true group
		// follows.
		return new RootCutscene(id, CutsceneFlags.DisableQuickSave, new Cutscene[]
		{
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetBreak, new object[]
				{
					false
				}),
				new CutsceneCommand(CutsceneCommandType.TeleportNPC, new object[]
				{
					AdventureItemType.Kretes,
					RuchOporuConsts.Paths.Pomieszczenie_5,
					this.SceneObjects[RuchOporuConsts.Objects.lupa_place]
				}),
				new CutsceneCommand(CutsceneCommandType.SetCameraFollow, new object[]
				{
					AdventureItemType.Kretes,
					true
				}),
				new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, new object[]
				{
					AdventureItemType.Kretes
				})
			}),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo[]
			{
				new NPCWalkInfo(RuchOporuConsts.Objects.lupa_place, RuchOporuConsts.Objects.Kretes_RuchOporu_look)
			}),
			new CameraFadeCutscene(FadeType.FadeIn, CutsceneFlags.Default),
			new NPCMoveCutscene(AdventureItemType.AlfredoRO, new NPCWalkInfo[]
			{
				new NPCWalkInfo(RuchOporuConsts.Objects.Alfredo, RuchOporuConsts.Objects.KretesObject)
			}),
			new NPCMoveCutscene(AdventureItemType.FernandoRO, new NPCWalkInfo[]
			{
				new NPCWalkInfo(RuchOporuConsts.Objects.Fernando, RuchOporuConsts.Objects.KretesObject)
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					true
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.Kretes,
					AdventureItemType.FernandoRO
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.AlfredoRO,
					AdventureItemType.FernandoRO
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.FernandoRO,
					AdventureItemType.Kretes
				})
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro037, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.GiveItem)
			}),
			CutsceneHelpers.FernandoROSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro037),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					false
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					true
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.Kretes,
					AdventureItemType.None
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.AlfredoRO,
					AdventureItemType.Kretes
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.FernandoRO,
					AdventureItemType.Kretes
				})
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro038, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1, 2.5f),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)
			}),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro038),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					false
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					true
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.Kretes,
					AdventureItemType.AlfredoRO
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.AlfredoRO,
					AdventureItemType.Kretes
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.FernandoRO,
					AdventureItemType.AlfredoRO
				})
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro039, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Gada3),
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Gada2),
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Gada1),
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Gada2)
			}),
			CutsceneHelpers.AlfredoRoSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro039),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					false
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					true
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.Kretes,
					AdventureItemType.None
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.AlfredoRO,
					AdventureItemType.Kretes
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.FernandoRO,
					AdventureItemType.Kretes
				})
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro040, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro040, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Gada3),
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.RozgladaSie)
			}),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro040),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					false
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					true
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.Kretes,
					AdventureItemType.AlfredoRO
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.AlfredoRO,
					AdventureItemType.Kretes
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.FernandoRO,
					AdventureItemType.AlfredoRO
				})
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro041, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Gada3),
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Gada2)
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro041, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro041, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.RozgladaSie),
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Gada3),
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.TakeItem)
			}),
			CutsceneHelpers.AlfredoRoSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro041),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					false
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					true
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.Kretes,
					AdventureItemType.FernandoRO
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.AlfredoRO,
					AdventureItemType.FernandoRO
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.FernandoRO,
					AdventureItemType.Kretes
				})
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro042, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.GiveItem),
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Konspira)
			}),
			CutsceneHelpers.FernandoROSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro042),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					false
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					true
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.Kretes,
					AdventureItemType.None
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.AlfredoRO,
					AdventureItemType.Kretes
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.FernandoRO,
					AdventureItemType.Kretes
				})
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro043, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)
			}),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro043),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					false
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					true
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.Kretes,
					AdventureItemType.AlfredoRO
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.AlfredoRO,
					AdventureItemType.Kretes
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.FernandoRO,
					AdventureItemType.AlfredoRO
				})
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro044, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Gada3),
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Gada2)
			}),
			CutsceneHelpers.AlfredoRoSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro044),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					false
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					true
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.Kretes,
					AdventureItemType.AlfredoRO
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.AlfredoRO,
					AdventureItemType.Kretes
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.FernandoRO,
					AdventureItemType.Kretes
				})
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro045, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)
			}),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro045),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					false
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					true
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.Kretes,
					AdventureItemType.AlfredoRO
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.AlfredoRO,
					AdventureItemType.Kretes
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.FernandoRO,
					AdventureItemType.AlfredoRO
				})
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro046, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.WscieklyGora, 2f),
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.RozgladaSie),
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Gada2),
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.CzyPada)
			}),
			CutsceneHelpers.AlfredoRoSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro046),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					false
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					true
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.Kretes,
					AdventureItemType.None
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.AlfredoRO,
					AdventureItemType.Kretes
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.FernandoRO,
					AdventureItemType.Kretes
				})
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro047, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)
			}),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro047),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					false
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					true
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.Kretes,
					AdventureItemType.FernandoRO
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.AlfredoRO,
					AdventureItemType.FernandoRO
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.FernandoRO,
					AdventureItemType.Kretes
				})
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro048, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Gada3),
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.GiveItem),
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Gada2)
			}),
			CutsceneHelpers.FernandoROSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro048),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					false
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					true
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.Kretes,
					AdventureItemType.None
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.AlfredoRO,
					AdventureItemType.Kretes
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.FernandoRO,
					AdventureItemType.Kretes
				})
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro049, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)
			}),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro049),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					false
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					true
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.Kretes,
					AdventureItemType.AlfredoRO
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.AlfredoRO,
					AdventureItemType.Kretes
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.FernandoRO,
					AdventureItemType.AlfredoRO
				})
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro050, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Gada1)
			}),
			CutsceneHelpers.AlfredoRoSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro050),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					false
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					true
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.Kretes,
					AdventureItemType.None
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.AlfredoRO,
					AdventureItemType.Kretes
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.FernandoRO,
					AdventureItemType.Kretes
				})
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro051, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1)
			}),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro051),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					false
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					true
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.Kretes,
					AdventureItemType.FernandoRO
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.AlfredoRO,
					AdventureItemType.FernandoRO
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.FernandoRO,
					AdventureItemType.Kretes
				})
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro052, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Gada)
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro052, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
			}),
			CutsceneHelpers.FernandoROSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro052),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					false
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					true
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.Kretes,
					AdventureItemType.None
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.AlfredoRO,
					AdventureItemType.Kretes
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.FernandoRO,
					AdventureItemType.Kretes
				})
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro053, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)
			}),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro053),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					false
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					true
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.Kretes,
					AdventureItemType.AlfredoRO
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.AlfredoRO,
					AdventureItemType.Kretes
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.FernandoRO,
					AdventureItemType.AlfredoRO
				})
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro054, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.CzyPada, 1f),
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Gada2)
			}),
			CutsceneHelpers.AlfredoRoSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro054),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					false
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					true
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.Kretes,
					AdventureItemType.AlfredoRO
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.AlfredoRO,
					AdventureItemType.Kretes
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.FernandoRO,
					AdventureItemType.Kretes
				})
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro055, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)
			}),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro055),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					false
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					true
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.Kretes,
					AdventureItemType.AlfredoRO
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.AlfredoRO,
					AdventureItemType.Kretes
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.FernandoRO,
					AdventureItemType.AlfredoRO
				})
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro056, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Gada3)
			}),
			CutsceneHelpers.AlfredoRoSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro056),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					false
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					true
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.Kretes,
					AdventureItemType.None
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.AlfredoRO,
					AdventureItemType.Kretes
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.FernandoRO,
					AdventureItemType.Kretes
				})
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro057, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.GiveItem)
			}),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro057),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					false
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					true
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.Kretes,
					AdventureItemType.FernandoRO
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.AlfredoRO,
					AdventureItemType.FernandoRO
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.FernandoRO,
					AdventureItemType.Kretes
				})
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro058, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Gada3),
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Konspira)
			}),
			CutsceneHelpers.FernandoROSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro058),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					false
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					true
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.Kretes,
					AdventureItemType.FernandoRO
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.AlfredoRO,
					AdventureItemType.Kretes
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.FernandoRO,
					AdventureItemType.Kretes
				})
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro059, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4, 2f),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)
			}),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro059),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					false
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					true
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.Kretes,
					AdventureItemType.AlfredoRO
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.AlfredoRO,
					AdventureItemType.Kretes
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.FernandoRO,
					AdventureItemType.AlfredoRO
				})
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro060, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.CzyPada, 2f),
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Gada2)
			}),
			CutsceneHelpers.AlfredoRoSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro060),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					false
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					true
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.Kretes,
					AdventureItemType.FernandoRO
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.AlfredoRO,
					AdventureItemType.FernandoRO
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.FernandoRO,
					AdventureItemType.Kretes
				})
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro061, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.GiveItem)
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro061, new AnimationClipInfo[]
			{
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
			}),
			CutsceneHelpers.FernandoROSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro061),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[]
				{
					false
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.Kretes,
					AdventureItemType.None
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.AlfredoRO,
					AdventureItemType.Kretes
				}),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, new object[]
				{
					AdventureItemType.FernandoRO,
					AdventureItemType.Kretes
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, new object[]
				{
					AdventureTrigger.Verb_ROAlfredoFernandoTalk5
				}),
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, new object[]
				{
					AdventureTrigger.Verb_E3_UwolnicReksiaTask_Start
				}),
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, new object[]
				{
					AdventureTrigger.Verb_E3_PuszkaZeZdjeciamiTask_Start
				}),
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, new object[]
				{
					AdventureTrigger.Verb_E3_OtworzycZsypTask_Start
				})
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.QuickSave, new object[0])
			})
		});
	}
}
