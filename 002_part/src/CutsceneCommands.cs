/*
 * Turns a command type plus loosely typed arguments into one immediate effect on the running game:
 * cutscene flow, saves, UI, scene objects, animations, sound, physics and NPCs. CutsceneCommand
 * keeps the type in Command and the arguments in Parameters. Execute switches on the type, casts
 * each argument to what that case expects, and reaches the game through the singletons
 * CutsceneManager.Instance, AdventureManager.Instance and SoundSystem.Instance.
 * CutsceneCommandGroup wraps an array of commands as a Cutscene flagged Blocker. Start only marks
 * it playing; the next Update runs every non-null command in array order, clears IsPlaying and
 * returns false, so each command sees what the earlier ones changed.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Debug = UnityEngine.Debug;
using Random = UnityEngine.Random;

/// <summary>
/// One scripted action: a command type plus its positional arguments, applied to the game when
/// Execute is called.
/// </summary>
public class CutsceneCommand
{
	/// <summary>
	/// Holds a boxed CutsceneCommandType set by the constructor. Execute unboxes it back to that
	/// enum, so any other value stored here makes that cast throw InvalidCastException.
	/// </summary>
	public System.Object	Command;
	/// <summary>
	/// The meaning of each slot depends on the command. Casts such as (float) and (bool) unbox
	/// exactly, so a float slot must hold a boxed float: 0.5f works, while 0.5 (a double) or 1 (an
	/// int) throws InvalidCastException.
	/// </summary>
	public System.Object[]	Parameters;

	/// <summary>
	/// Because of params, a call with no arguments gives an empty array, which the Length checks in
	/// Execute treat as "use the default".
	/// </summary>
	public CutsceneCommand(CutsceneCommandType type, params System.Object[] parameters)
	{
		this.Command		= type;
		this.Parameters		= parameters;
	}

	// execute command
	public virtual void Execute()
	{
		// Each case reads Parameters by position, and most cases assume the slots they read exist.
		// Cases that test Length choose between overloads or fill in defaults.
		switch ((CutsceneCommandType)this.Command)
		{
			case CutsceneCommandType.SetBreak:
				// SetBreak does nothing when no cutscene is playing.
				RootCutscene cutscene = CutsceneManager.Instance.PlayingCutscene;
				if (cutscene != null)
				{
					// With no argument the break switches over.
					bool canBreak = Parameters.Length > 0 ? (bool)Parameters[0] : !cutscene.CanBreak;
                    // commit quick save only if we actually set the break skip option
					if ((canBreak == false) //not to check another set of break skip parameters as it would interfear with skip agressive mode
						&& cutscene.DisableQuickSave == false
						&& CutsceneManager.Instance.CutscenesInQueue == false
						&& cutscene.IsAmbientCutscene == false
                        && CutsceneManager.Instance.GlobalBreakLock == false)
                    {
                        // This runs before CanBreak is changed below, so the save is taken while
                        // the cutscene still holds its old value. It also runs when CanBreak is
                        // already false and the argument is false again, because this test does
                        // not compare against the current value.
                        AdventureManager.Instance.QuickSaveGUI();
                    }

					// UI and cursor are only touched when the value actually changes. Setting true
					// enables the UI and unlocks the cursor; setting false disables the UI and
					// locks the cursor.
					if (cutscene.CanBreak != canBreak)
					{
						cutscene.CanBreak = canBreak;
						AdventureManager.Instance.UIEnabled = cutscene.CanBreak;

						if (cutscene.CanBreak)
						{
							CursorUI.Instance.Locked = false;
						}
						else
						{
							CursorUI.Instance.Locked = true;
						}
					}
				}
				break;

			case CutsceneCommandType.EnableFastForward:
				// With no argument, fast forward is enabled.
				bool enabled = true;
				
				if (Parameters.Length > 0)
				{
					enabled = (bool)Parameters[0];
				}

				// When no cutscene is playing, the flag is dropped rather than stored for later.
				if (CutsceneManager.Instance.IsPlaying)
				{
					CutsceneManager.Instance.PlayingCutscene.CanFastForward = enabled;
				}

				break;

			case CutsceneCommandType.InvokeFastForward:
				// Expects a cutscene to be playing, since PlayingCutscene is used without a null
				// test.
				CutsceneManager.Instance.PlayingCutscene.FindNextFastForwardMarker();
				break;

			case CutsceneCommandType.Abort:
				CutsceneManager.Instance.StopCutscene();
				break;

			case CutsceneCommandType.QueueCutscene:
				// Parameters[0] must be a boxed int cutscene id.
				CutsceneManager.Instance.QueueCutscene((int)Parameters[0]);
				break;

			case CutsceneCommandType.StartSubCutscene:
				CutsceneManager.Instance.StartSubCutscene((int)Parameters[0]);
				break;

			case CutsceneCommandType.StopSubCutscene:
				CutsceneManager.Instance.StopSubCutscene((int)Parameters[0]);
				break;

			case CutsceneCommandType.StopMainSubsutscene:
				// Searches only inside the playing cutscene by id. An id that is not found does
				// nothing.
				Cutscene subcutscene = CutsceneManager.Instance.PlayingCutscene.FindCutscene((int)Parameters[0]);
				
				if (subcutscene != null)
				{
					subcutscene.Stop();
				}
				break;
			

			case CutsceneCommandType.UseItem:
				break;

			case CutsceneCommandType.UseItemWith:
				// Both slots hold item types as boxed ints. The middle argument of UseWith is
				// passed as null.
				BaseAdventureItem itemUseTarget = AdventureManager.Instance.FindItem((AdventureItemType)(int)Parameters[0]);
				BaseAdventureItem itemUseDest = AdventureManager.Instance.FindItem((AdventureItemType)(int)Parameters[1]);
				
				AdventureManager.Instance.UseWith(itemUseTarget, null, itemUseDest);
				break;

			case CutsceneCommandType.TriggerEvent:
				// Every parameter is a boxed int trigger, fired in array order. An empty
				// Parameters array fires nothing.
				foreach (System.Object obj in Parameters)
				{
					AdventureManager.Instance.Trigger((AdventureTrigger)(int)obj);
				}
				break;

			case CutsceneCommandType.TriggerItem:
				AdventureManager.Instance.TriggerTarget((AdventureItemType)(int)Parameters[0], (AdventureTrigger)(int)Parameters[1]);
				break;

			case CutsceneCommandType.SetCursorType:
				break;

			case CutsceneCommandType.SetCursorLock:
				break;

			case CutsceneCommandType.QuickSave:
				AdventureManager.Instance.QuickSaveGUI();
				break;

			case CutsceneCommandType.QuickLoad:
				AdventureManager.Instance.QuickLoad();
				break;

			case CutsceneCommandType.MemorySave:
				AdventureManager.Instance.MemorySave();
				break;

			case CutsceneCommandType.MemoryLoad:
				AdventureManager.Instance.MemoryLoad();
				break;

			// UI ////////////////////////////////////
			case CutsceneCommandType.EnableMonobeh:
				// Parameters[0] must be the MonoBehaviour itself, not an id or name. The as cast
				// yields null for any other type.
				MonoBehaviour comp = Parameters[0] as MonoBehaviour;
				comp.enabled = (bool)Parameters[1];
				break;

			case CutsceneCommandType.EnableMapUI:
				AdventureManager.Instance.IsMapAvailable = (bool)Parameters[0];
				break;

			case CutsceneCommandType.EnableLocation:
				// A second argument is optional; with only the location given, the location is
				// made available.
				bool set = (Parameters.Length > 1) ? (bool)Parameters[1] : true;
				AdventureManager.Instance.SetLocationAvailability((Location)(int)Parameters[0], set);
				break;

			case CutsceneCommandType.BounceMapUI:
				AdventureManager.Instance.GameUI.BounceMapButton();
				break;

			case CutsceneCommandType.BounceTaskUIFirst:
				AdventureManager.Instance.GameUI.BounceNotesButtonFirst();
				break;

			case CutsceneCommandType.BounceTaskUI:
				AdventureManager.Instance.GameUI.BounceNotesButton();
				break;

			case CutsceneCommandType.BounceHintUI:
				AdventureManager.Instance.GameUI.BounceHintButton();
				break;

			case CutsceneCommandType.SetPosition:
				// CutsceneHelpers resolves both the object and the position from whatever form the
				// arguments take. The same pattern is used by the three transform cases below.
				GameObject pos0 = CutsceneHelpers.FindGameObject(Parameters[0]);
				Vector3 position = CutsceneHelpers.FindPosition(Parameters[1]);
				pos0.transform.position = position;
				break;
			
			case CutsceneCommandType.SetLocalPosition:
				GameObject posLocal0 = CutsceneHelpers.FindGameObject(Parameters[0]);
				Vector3 localPosition = CutsceneHelpers.FindLocalPosition(Parameters[1]);
				posLocal0.transform.localPosition = localPosition;
				break;
			
			case CutsceneCommandType.SetRotation:
				GameObject rot0 = CutsceneHelpers.FindGameObject(Parameters[0]);
				Quaternion rotation = CutsceneHelpers.FindRotation(Parameters[1]);
				rot0.transform.rotation = rotation;
				break;
			
			case CutsceneCommandType.SetLocalRotation:
				GameObject rotLocal0 = CutsceneHelpers.FindGameObject(Parameters[0]);
				Quaternion localRotation = CutsceneHelpers.FindLocalRotation(Parameters[1]);
				rotLocal0.transform.localRotation = localRotation;
				break;

			case CutsceneCommandType.SetLocation:
				AdventureManager.Instance.SetLocation((Location)(int)Parameters[0]);
				break;

			case CutsceneCommandType.SetCameraFollow:

				// Parameters[0] indexes SceneObjects directly, so an index outside the array
				// throws. A null entry is skipped.
				GameObject camTarget = AdventureManager.Instance.CurrentScene.SceneObjects[(int)Parameters[0]];
				if (camTarget != null)
				{
					// Camera moves smoothly unless a second argument says otherwise.
					bool smoothTransition = true;
					if (Parameters.Length > 1)
					{
						smoothTransition = (bool)Parameters[1];
					}
					
					AdventureManager.Instance.Cam2D.SetCameraFollowTarget(camTarget.transform, smoothTransition);
				}
				break;

			case CutsceneCommandType.EnableUI:
				AdventureManager.Instance.UIEnabled = (bool)Parameters[0];
				break;

			case CutsceneCommandType.CancelDragUI:
				break;

			case CutsceneCommandType.AddItemUI:
				// Exactly one or two arguments are handled; any other count does nothing.
				if (Parameters.Length == 1)
				{
					AdventureManager.Instance.AddItemUI((AdventureItemType)(int)Parameters[0]);
				}
				else if (Parameters.Length == 2)
				{
					AdventureManager.Instance.AddItemUI((AdventureItemType)(int)Parameters[0], (UIOperationOptions)(int)Parameters[1]);
				}
				
				break;

			case CutsceneCommandType.RemoveItemUI:
				AdventureManager.Instance.RemoveItemUI((AdventureItemType)(int)Parameters[0]);
				break;

			case CutsceneCommandType.UpdateItemUI:
				// Same one-or-two argument rule as AddItemUI.
				if (Parameters.Length == 1)
				{
					AdventureManager.Instance.UpdateItemUI((AdventureItemType)(int)Parameters[0]);
				}
				else if (Parameters.Length == 2)
				{
					AdventureManager.Instance.UpdateItemUI((AdventureItemType)(int)Parameters[0], (UIOperationOptions)(int)Parameters[1]);
				}
				break;
			
			/////GameObjects
			case CutsceneCommandType.SetColliderIsTrigger:
				GameObject colObj = CutsceneHelpers.FindGameObject(Parameters[0]);
				if (colObj != null)
				{
					// colObj.collider must exist; only the GameObject lookup is null-tested.
					colObj.collider.isTrigger = (bool)Parameters[1];
				}
				break;

			case CutsceneCommandType.SetActivateRecursively:
			    GameObject actObj = CutsceneHelpers.FindGameObject(Parameters[0]);
				if (actObj != null)
				{
					actObj.SetActiveRecursively((bool)Parameters[1]);
				}
				break;

			case CutsceneCommandType.SetActivateRecursivelyId:
				// A negative index is skipped, so -1 turns this command into a no-op. Indexes past
				// the end still throw.
				if ((int)Parameters[0] >= 0)
				{
					AdventureManager.Instance.CurrentScene.SceneObjects[(int)Parameters[0]].SetActiveRecursively((bool)Parameters[1]);
				}
				break;
			
			case CutsceneCommandType.SetActivateRecursivelyCollidersId:
				// Same negative-index rule, but the index selects from Colliders and the whole
				// GameObject of that collider is switched.
				if ((int)Parameters[0] >= 0)
				{
					AdventureManager.Instance.CurrentScene.Colliders[(int)Parameters[0]].gameObject.SetActiveRecursively((bool)Parameters[1]);
				}
				break;

			case CutsceneCommandType.SetSharedMaterial:
				// Both indexes select from the current scene: Parameters[0] picks the object,
				// Parameters[1] the material from Materials.
				AdventureManager.Instance.CurrentScene.SceneObjects[(int)Parameters[0]].renderer.sharedMaterial = AdventureManager.Instance.CurrentScene.Materials[(int)Parameters[1]];
				break;
			
			case CutsceneCommandType.SetMaterialColor:
				// The colour is set on sharedMaterial, so every renderer using that material asset
				// changes colour, not just this object.
				AdventureManager.Instance.CurrentScene.SceneObjects[(int)Parameters[0]].renderer.sharedMaterial.color = (Color)Parameters[1];
				break;
			
			case CutsceneCommandType.EnableRenderer:
				// Accepts a Renderer directly or anything FindGameObject can resolve. The second
				// route requires that object to have a renderer.
				if (Parameters[0] is Renderer)
				{
					(Parameters[0] as Renderer).enabled = (bool)Parameters[1];
				}
				else
				{
					GameObject obj = CutsceneHelpers.FindGameObject(Parameters[0]);
					if (obj != null)
					{
						obj.renderer.enabled = (bool)Parameters[1];
					}
				}
				break;

			case CutsceneCommandType.EnableRendererId:
				AdventureManager.Instance.CurrentScene.SceneObjects[(int)Parameters[0]].renderer.enabled = (bool)Parameters[1];
				break;
			
			case CutsceneCommandType.EnableRendererCollidersId:
				AdventureManager.Instance.CurrentScene.Colliders[(int)Parameters[0]].renderer.enabled = (bool)Parameters[1];
				break;

			// GFX
			case CutsceneCommandType.SetFrame:
				// Parameters[0] indexes the scene's Animations list; Parameters[1] is the frame.
				AdventureManager.Instance.CurrentScene.Animations[(int)Parameters[0]].SetFrame((int)Parameters[1]);
				break;

			case CutsceneCommandType.AddFrame:
				CutsceneHelpers.AddFrame(Parameters[0], (int)Parameters[1]);
				break;

			case CutsceneCommandType.PlayAnimation2D:
				Animation2D anim = CutsceneHelpers.FindAnimation2D(Parameters[0]);
				if (anim == null)
				{
					break;
				}

				// The argument count picks the overload: (anim) plays with defaults, (anim, i)
				// plays index i, and (anim, i, n) plays with both values. For example (anim, -1,
				// 2) becomes Play(anim.CurrentEvent, 2), keeping the current event.
				if (Parameters.Length == 1)
				{
					anim.Play();
				}
				else if (Parameters.Length == 2)
				{
					anim.Play((int)Parameters[1]);
				}
				else if (Parameters.Length == 3)
				{
					int currentPlayingIndex = (int)Parameters[1];
					if (currentPlayingIndex < 0)
					{
						currentPlayingIndex = anim.CurrentEvent;
					}
					
					anim.Play(currentPlayingIndex, (int)Parameters[2]);
				}
				break;

			case CutsceneCommandType.SetProgress:
				Animation2D progAnim = AdventureManager.Instance.CurrentScene.Animations[(int)Parameters[0]];
				if (progAnim == null)
				{
					break;
				}
				
				// Two arguments set progress only; three also pass ProgressBarFlags from a boxed
				// int. The progress must be a boxed float.
				if (Parameters.Length == 2)
				{
					progAnim.SetProgress((float)Parameters[1]);
				}
				else if (Parameters.Length == 3)
				{
					progAnim.SetProgress((float)Parameters[1], (ProgressBarFlags)(int)Parameters[2]);
				}
				
				break;

			case CutsceneCommandType.StopAnimation2D:
				Animation2D curAnim = CutsceneHelpers.FindAnimation2D(Parameters[0]);
				if (curAnim != null)
				{
					curAnim.Stop();
				}
				break;

			// Sounds
			case CutsceneCommandType.PlaySound:
				SoundSystem.Instance.PlayEvent((int)Parameters[0]); 
				break;

			case CutsceneCommandType.StopSound:
				SoundSystem.Instance.StopEvent((int)Parameters[0]); 
				break;

			case CutsceneCommandType.SetLayer:
				// Both arguments are passed through unchanged; CutsceneHelpers interprets them.
				CutsceneHelpers.SetLayer(Parameters[0], Parameters[1]);
				break;

			case CutsceneCommandType.SetLayerId:
				// Picks a collider from the scene's Colliders by index and hands it to the same
				// SetLayer helper with an int layer.
				CutsceneHelpers.SetLayer(AdventureManager.Instance.CurrentScene.Colliders[(int)Parameters[0]], (int)Parameters[1]);
				break;

			case CutsceneCommandType.FadeIn:
				break;

			case CutsceneCommandType.FadeOut:
				break;

			case CutsceneCommandType.Flash:
				break;

			/// ANIMATIONS
			case CutsceneCommandType.PlayAnimation:
				// Parameters[1] is read with as string, so a non-string clip name arrives as null.
				UnityEngine.Animation ani = CutsceneHelpers.FindAnimation(Parameters[0]);
				if (ani != null)
				{
					ani.Play(Parameters[1] as string, UnityEngine.AnimationPlayMode.Mix);
				}
				break;
			
			case CutsceneCommandType.PlayAnimationId:
				GameObject npcObject = AdventureManager.Instance.CurrentScene.SceneObjects[(int)Parameters[0]];
				// Time and speed are reset because PlayAnimationReverseId leaves the state at
				// speed -1. Without the reset, a clip played backwards before would keep running
				// backwards here.
				npcObject.animation[(string)Parameters[1]].time = 0f;
				npcObject.animation[(string)Parameters[1]].speed = 1f;
				npcObject.animation.Rewind((string)Parameters[1]);
				npcObject.animation.Play((string)Parameters[1]);
				break;

			case CutsceneCommandType.PlayAnimationReverseId:
				GameObject npcReverse = AdventureManager.Instance.CurrentScene.SceneObjects[(int)Parameters[0]];
				AnimationState animState = npcReverse.animation[(string)Parameters[1]];
				// Starting at normalizedTime 1 with speed -1 runs the clip from its end back to
				// its start. Sample applies that end pose at once, before Play takes over.
				animState.normalizedTime = 1;
				animState.speed = -1;
				animState.enabled = true;
				npcReverse.animation.Sample();
				npcReverse.animation.Play((string)Parameters[1]);
				break;
			
			case CutsceneCommandType.StopAnimation:
				UnityEngine.Animation bla = CutsceneHelpers.FindAnimation(Parameters[0]);
				if (bla != null)
				{
					bla.Stop();
				}
				break;

			case CutsceneCommandType.BlendAnimation:

				AdventureNPC npcX3 = AdventureManager.Instance.GetAdventureNPC((AdventureItemType)(int)Parameters[0]);
				// GetAdventureNPC is expected to find the NPC; only its animation component is
				// null-tested.
				UnityEngine.Animation blend3 = npcX3.NPCAnimation;
				if (blend3 != null)
				{
					// Defaults are weight 1 over 0.2 seconds. For example (type, "walk", 0.5f)
					// blends to weight 0.5 over 0.2 seconds, and a fourth float replaces the fade
					// length.
					float targetWeight = 1f;
					float fadeLength = 0.2f;
					
					if (Parameters.Length >= 3)
					{
						targetWeight = (float)Parameters[2];
					}
					
					if (Parameters.Length >= 4)
					{
						fadeLength = (float)Parameters[3];
					}

					blend3.Blend(Parameters[1] as string, targetWeight, fadeLength);
				}
				break;

			case CutsceneCommandType.SetAnimationWrap:

				// Parameters are read in triples of object, clip name and wrap mode as a boxed
				// int. Six parameters configure two clips, so Length must be a multiple of three.
				// A missing animation skips only its own triple.
				for (int i = 0; i < Parameters.Length; i += 3)
				{
					UnityEngine.Animation anie = CutsceneHelpers.FindAnimation(Parameters[i]);
					if (anie != null)
					{
						anie[Parameters[i + 1] as string].wrapMode = (WrapMode)(int)Parameters[i + 2];
					}
				}
				break;

			case CutsceneCommandType.SetCameraNow:
				AdventureManager.Instance.Cam2D.SetCameraNow();
				break;

			case CutsceneCommandType.ShowMap:
				AdventureManager.Instance.GameUI.ShowMap();
				break;

			case CutsceneCommandType.ShowNotes:
				AdventureManager.Instance.GameUI.OpenNotes();
				break;

			case CutsceneCommandType.HideGUI:
				AdventureManager.Instance.GameUI.HideMapaGUI();
				break;

			case CutsceneCommandType.ShowGUI:
				AdventureManager.Instance.GameUI.ShowUINoHint();
				break;
			
			case CutsceneCommandType.ShowNotesGUI:
				AdventureManager.Instance.GameUI.ShowNotesUI();
				break;

			case CutsceneCommandType.HideNotesGUI:
				AdventureManager.Instance.GameUI.HideNotesUI();
				break;

			case CutsceneCommandType.HideGUInoBlink:
				AdventureManager.Instance.GameUI.HideGUInoBlink();
				break;

			case CutsceneCommandType.RevertInventoryItemUse:
				AdventureManager.Instance.GameUI.RevertInventoryUse();
				break;

			case CutsceneCommandType.CommitAdventoryItemUse:
				// FindItem's result is narrowed with as AdventureItem, so a match of another item
				// class reaches CommitInventoryUse as null.
				AdventureItem usedItem = AdventureManager.Instance.FindItem((AdventureItemType)(int)Parameters[0]) as AdventureItem;
				AdventureManager.Instance.GameUI.CommitInventoryUse(usedItem);
				break;

			case CutsceneCommandType.EnableHint:
				AdventureItem item = AdventureManager.Instance.FindItem((AdventureItemType)(int)Parameters[0]) as AdventureItem;
				// An optional second int is forwarded to CreateHintStar along with the scene's
				// hint objects.
				if (Parameters.Length > 1)
				{
					item.CreateHintStar(AdventureManager.Instance.CurrentScene.HintUIScript.gObjects, (int)Parameters[1]);
				}
				else
				{
					item.CreateHintStar(AdventureManager.Instance.CurrentScene.HintUIScript.gObjects);
				}
				break;

			case CutsceneCommandType.EnableNPCHint:
				AdventureNPC npcX = AdventureManager.Instance.GetAdventureNPC((AdventureItemType)(int)Parameters[0]);
				npcX.CreateHintStar(AdventureManager.Instance.CurrentScene.HintUIScript.gObjects);
				break;

			case CutsceneCommandType.EnableNPCIdle:
				AdventureNPC npcX2 = AdventureManager.Instance.GetAdventureNPC((AdventureItemType)(int)Parameters[0]);
				// Idle is enabled when no second argument is given.
				bool enable = (Parameters.Length > 1) ? (bool)Parameters[1] : true;
				npcX2.EnableIdle = enable;
				break;
			
			case CutsceneCommandType.TeleportNPC:
				AdventureNPC npc = AdventureManager.Instance.GetAdventureNPC((AdventureItemType)(int)Parameters[0]);
				if (npc != null)
				{
					// The count selects the teleport form. With four arguments both slot 2 and
					// slot 3 are resolved through FindPosition, so the rotation is given as a
					// Vector3. Three arguments add only a position, and two pass just the int in
					// slot 1.
					if (Parameters.Length > 3)
					{
						Vector3 pos1	= CutsceneHelpers.FindPosition(Parameters[2]);
						Vector3 rot		= CutsceneHelpers.FindPosition(Parameters[3]);
					
						npc.Teleport((int)Parameters[1], pos1, rot);
					}
					else if (Parameters.Length > 2)
					{
						Vector3 pos2	= CutsceneHelpers.FindPosition(Parameters[2]);
						
						npc.Teleport((int)Parameters[1], pos2);
					}
					else
					{
						npc.Teleport((int)Parameters[1]);
					}
				}
				break;

			case CutsceneCommandType.SetKretesCollider:
				AdventureNPC kretes = AdventureManager.Instance.GetAdventureNPC(AdventureItemType.Kretes);
				// The fixed NPC must carry a CharacterController. Height and radius are taken from
				// boxed floats in slots 0 and 1.
				CharacterController controller = kretes.NPCObject.GetComponent(typeof(CharacterController)) as CharacterController;
 				controller.height	= (float)Parameters[0];
				controller.radius	= (float)Parameters[1];
				break;

			case CutsceneCommandType.EnablePerspectiveCorrection:
				AdventureNPC castItem = AdventureManager.Instance.FindItem((AdventureItemType)(int)Parameters[0]) as AdventureNPC;
				break;

			case CutsceneCommandType.IgnoreCollision:

				Collider col0 = CutsceneHelpers.FindCollider(Parameters[0]);
				Collider col1 = CutsceneHelpers.FindCollider(Parameters[1]);
				
				if (col0 == null || col1 == null)
				{
					// This returns from Execute, not just the switch. Inside a
					// CutsceneCommandGroup the loop still goes on to the next command.
					return;
				}
				
				if (Debugger.CutsceneDebugger)
				{
					Debug.Log("IgnoreCollision " + col0.name + " + " + col1.name + " : " + (bool)Parameters[2]);
				}

				// true stops the two colliders from hitting each other; false restores their
				// collision.
				Physics.IgnoreCollision(col0, col1, (bool)Parameters[2]);
				break;

			case CutsceneCommandType.IgnoreWalkSurfaceCollision:
				
				// Unlike most NPC cases, Parameters[0] is a raw index into AdventureObjects, not
				// an item type. Parameters[1] indexes the scene's Walkers.
				AdventureNPC npc0 = AdventureManager.Instance.AdventureObjects[(int)Parameters[0]] as AdventureNPC;
				NodeWalker walker = AdventureManager.Instance.CurrentScene.Walkers[(int)Parameters[1]];
				
				if (Debugger.CutsceneDebugger)
				{
					Debug.Log("IgnoreWalkSurfaceCollision " + npc0.NPCObject.collider.name + " + " + walker.WallObject.collider.name + " : " + (bool)Parameters[2]);
				}

				// true makes the NPC's collider ignore the walker's wall collider; false makes
				// them collide again.
				bool enableX = (bool)Parameters[2];
				Physics.IgnoreCollision(npc0.NPCObject.collider, walker.WallObject.collider, enableX);
				
				if (Debugger.CutsceneDebugger)
				{
					Debug.Log("IgnoreWalkSurfaceCollision commited");
				}
				break;

			case CutsceneCommandType.EnableFadeFollow:
				AdventureNPC npcX0 = AdventureManager.Instance.AdventureObjects[(int)Parameters[0]] as AdventureNPC;
				FadeEffect fadeInst = AdventureManager.Instance.CurrentScene.FadeEffectScript;
				
				if (Debugger.CutsceneDebugger)
				{
					Debug.Log("EnableFadeFollow start");
				}

				// One to three arguments select the EnableFollow overload, adding a FadeType and
				// then a float. Each form follows the first SkinnedMeshRenderer found under the
				// NPC object.
				if (Parameters.Length > 2)
				{
					fadeInst.EnableFollow(npcX0.NPCObject.GetComponentInChildren<SkinnedMeshRenderer>(), (FadeType)(int)Parameters[1],  (float)Parameters[2]);
				}
				else if (Parameters.Length > 1)
				{
					fadeInst.EnableFollow(npcX0.NPCObject.GetComponentInChildren<SkinnedMeshRenderer>(), (FadeType)(int)Parameters[1]);
				}
				else
				{
					fadeInst.EnableFollow(npcX0.NPCObject.GetComponentInChildren<SkinnedMeshRenderer>());
				}
				
				if (Debugger.CutsceneDebugger)
				{
					Debug.Log("EnableFadeFollow end");
				}
				break;
			
			//PERSON CAN SEARCH FOR OBJECTS ON THE BACKACKROUND
			case CutsceneCommandType.EnableSearcher:
			    AdventureNPC searcher = AdventureManager.Instance.GetAdventureNPC((AdventureItemType)(int)Parameters[0]);
				if (searcher != null)
				{
					searcher.EnableSearcher((bool)Parameters[1]);
				}
				break;
			
			//MAN CONNECTS NPCs PREVIOUS POSITIONS TO HIM
			case CutsceneCommandType.ConnectNPC:
				AdventureNPC connect = AdventureManager.Instance.GetAdventureNPC((AdventureItemType)(int)Parameters[0]);
				if (connect != null)
				{
					connect.ConnectNPC((bool)Parameters[1]);
				}
				break;
			
			case CutsceneCommandType.EnableFootstepsGfx:
				AdventureNPC footsteper = AdventureManager.Instance.GetAdventureNPC((AdventureItemType)(int)Parameters[0]);
				if (footsteper != null)
				{
					footsteper.ShowFootsteps = (bool)Parameters[1];
				}
				break;
			
			case CutsceneCommandType.SetHeadController:
				AdventureNPC headController = AdventureManager.Instance.GetAdventureNPC((AdventureItemType)(int)Parameters[0]);
				if (headController != null)
				{
					// Passing AdventureItemType.None as the target turns the head controller off.
					// Any other target NPC that cannot be found leaves the controller unchanged.
					if ((int)Parameters[1] == (int)AdventureItemType.None)
					{
						headController.DisableHeadController();
					}
					else
					{
						AdventureNPC npc1 = AdventureManager.Instance.GetAdventureNPC((AdventureItemType)(int)Parameters[1]);
						if (npc1 != null)
						{
							headController.EnableHeadController(npc1.NPCObject.transform);
						}
					}
				}
				break;
			
			case CutsceneCommandType.MuteSantiago:
				SantiagoFarma santiago = AdventureManager.Instance.GetAdventureObject<SantiagoFarma>(AdventureItemType.Santiago);
				// Both the object and its behaviour must exist before the mute flag is logged and
				// applied.
				if (santiago != null && santiago.SantiagoBeh != null)
				{
					Debug.Log("Santiago mute " + (bool)Parameters[0]);
					santiago.SantiagoBeh.Mute = (bool)Parameters[0];
				}
				break;
			
			case CutsceneCommandType.EnableAdvnetureItem:
				AdventureNPC itemX = AdventureManager.Instance.GetAdventureNPC((AdventureItemType)(int)Parameters[0]);
				if (itemX != null)
				{
					itemX.EnableItem((bool)Parameters[1]);
				}
				break;
			
			case CutsceneCommandType.SetActiveAdventureItem:
				AdventureNPC itemX1 = AdventureManager.Instance.GetAdventureNPC((AdventureItemType)(int)Parameters[0]);
				if (itemX1 != null)
				{
					itemX1.SetActive((bool)Parameters[1]);
				}
				break;

			case CutsceneCommandType.SetRendererAdventureItem:
				AdventureNPC itemX2 = AdventureManager.Instance.GetAdventureNPC((AdventureItemType)(int)Parameters[0]);
				if (itemX2 != null)
				{
					itemX2.EnableRenderer((bool)Parameters[1]);
				}
				break;

			case CutsceneCommandType.SetLayerAdvnetureItem:
				AdventureNPC itemX3 = AdventureManager.Instance.GetAdventureNPC((AdventureItemType)(int)Parameters[0]);
				if (itemX3 != null)
				{
					itemX3.SetLayer((int)Parameters[1]);
				}
				break;
			
			case CutsceneCommandType.EnableKinematic:
				Rigidbody body = CutsceneHelpers.FindRigidbody(Parameters[0]);
				if (body != null)
				{
					// Turning kinematic off is followed by WakeUp, so the body starts simulating
					// right away instead of staying asleep.
					body.isKinematic = (bool)Parameters[1];
					
					if (Debugger.CutsceneDebugger)
					{
						Debug.Log(body.name + " : " + body.isKinematic);
					}
					
					if (body.isKinematic == false)
					{
						body.WakeUp();
					}
				}
				break;

			case CutsceneCommandType.SetPerspectiveCorrection:
				AdventureNPC perspectiveItem = AdventureManager.Instance.GetAdventureNPC((AdventureItemType)(int)Parameters[0]);
				break;
			
			case CutsceneCommandType.SetColliderTrigger:
				AdventureNPC triggerItem = AdventureManager.Instance.GetAdventureNPC((AdventureItemType)(int)Parameters[0]);
				// Skips NPCs that are missing or whose object has no collider.
				if (triggerItem != null && triggerItem.NPCObject.collider != null)
				{
					triggerItem.NPCObject.collider.isTrigger = (bool)Parameters[1];
				}
				break;
			default:
				// Command types with no case are ignored, with a warning only when the cutscene
				// debugger flag is set.
				if (Debugger.CutsceneDebugger)
				{
					Debug.LogWarning("[CutsceneManager] Unknown command " + Command);
				}
				break;
		}
	}
}

/// <summary>
/// Class which extends Cutscene, and enables creation of commands.
/// with automatic callback upon completition.
/// </summary>
public class CutsceneCommandGroup : Cutscene
{
	/// <summary>
	/// Runs in array order; null entries are skipped, so a slot can be left empty.
	/// </summary>
	protected CutsceneCommand[]	Commands;

	/// <summary>
	/// Every group carries CutsceneFlags.Blocker from this constructor; the other constructors
	/// chain here with id -1.
	/// </summary>
	public CutsceneCommandGroup(int id, params CutsceneCommand[] commands) : base(id, CutsceneFlags.Blocker)
	{
		this.Commands = commands;
	}

	public CutsceneCommandGroup(params CutsceneCommand[] commands) : this(-1, commands)
	{
		/// maintained for backward compability, please use the other constructors
	}
		
	/// <summary>
	/// The extra flags are ORed in, so Blocker stays set alongside them.
	/// </summary>
	public CutsceneCommandGroup(CutsceneFlags flags, params CutsceneCommand[] commands) : this(-1, commands)
	{
		this.Flags |= flags;
	}

	/// <summary>
	/// Commands given by type alone, without arguments.
	/// </summary>
	public CutsceneCommandGroup(params CutsceneCommandType[] types) : this(-1, System.Array.ConvertAll(types, type => new CutsceneCommand(type)))
	{
	}


	// execute commands
	void ExecuteCommands()
	{
		// Commands run one after another in the same call, so a later command can rely on what an
		// earlier one changed.
		for (int i = 0; i < Commands.Length; i++)
		{
			if (Commands[i] != null)
			{
				Commands[i].Execute();
			}
		}
	}
	
	// start command group animation
	public override void Start()
	{
		// Nothing is executed here; the commands wait for the first Update.
		IsPlaying = true;
	}
	
	
	// command group cutscene update (called after play / start)
	public override bool Update()
	{
		// All commands run in this single Update. The group then stops playing and returns false
		// right away, so it never spans more than one update.
		ExecuteCommands();
		
		IsPlaying = false;
		
		return false;	
	}
}
