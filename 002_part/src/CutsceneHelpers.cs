using UnityEngine;

/// <summary>
/// Shared pieces of cutscenes: each character's spoken line (the sound with its subtitle while
/// the speaker talks), the common walk and pick-up cutscenes, and the lookups that turn a
/// command's parameter (an object, a component, an NPC's item type, an index in the location's
/// tables, a name or a value) into what the command works on.
/// </summary>
public static class CutsceneHelpers
{
	#region Speech

	private static Cutscene Speech(AdventureItemType speaker, int id, int soundEvent, CutsceneFlags flags)
	{
		return new SoundEventCutscene(id, speaker, soundEvent, flags);
	}

	public static Cutscene KretesSpeechCutscene(int soundEvent) { return Speech(AdventureItemType.Kretes, -1, soundEvent, CutsceneFlags.Blocker); }
	public static Cutscene KretesSpeechCutscene(int soundEvent, CutsceneFlags flags) { return Speech(AdventureItemType.Kretes, -1, soundEvent, flags); }
	public static Cutscene KretesSpeechCutscene(int id, int soundEvent) { return Speech(AdventureItemType.Kretes, id, soundEvent, CutsceneFlags.Blocker); }

	public static Cutscene ReksioSpeechCutscene(int soundEvent) { return Speech(AdventureItemType.Reksio, -1, soundEvent, CutsceneFlags.Blocker); }
	public static Cutscene ReksioSpeechCutscene(int soundEvent, CutsceneFlags flags) { return Speech(AdventureItemType.Reksio, -1, soundEvent, flags); }

	public static Cutscene AlfredoRoSpeechCutscene(int soundEvent) { return Speech(AdventureItemType.AlfredoRO, -1, soundEvent, CutsceneFlags.Blocker); }

	public static Cutscene AlfredoWySpeechCutscene(int soundEvent) { return Speech(AdventureItemType.AlfredoWy, -1, soundEvent, CutsceneFlags.Blocker); }
	public static Cutscene AlfredoWySpeechCutscene(int soundEvent, CutsceneFlags flags) { return Speech(AdventureItemType.AlfredoWy, -1, soundEvent, flags); }

	public static Cutscene BiancaSpeechCutscene(int soundEvent) { return Speech(AdventureItemType.BiancaRynek, -1, soundEvent, CutsceneFlags.Blocker); }

	public static Cutscene CreatePSBStraznik1SpeechCutscene(int soundEvent) { return Speech(AdventureItemType.Straznik1PSB, -1, soundEvent, CutsceneFlags.Blocker); }

	public static Cutscene FernandoPSBSpeechCutscene(int soundEvent) { return Speech(AdventureItemType.FernandoPSB, -1, soundEvent, CutsceneFlags.Blocker); }

	public static Cutscene FernandoROSpeechCutscene(int soundEvent) { return Speech(AdventureItemType.FernandoRO, -1, soundEvent, CutsceneFlags.Blocker); }

	public static Cutscene FernandoWySpeechCutscene(int soundEvent) { return Speech(AdventureItemType.FernandoWy, -1, soundEvent, CutsceneFlags.Blocker); }

	public static Cutscene KogutSpeechCutscene(int soundEvent) { return Speech(AdventureItemType.Kogut, -1, soundEvent, CutsceneFlags.Blocker); }
	public static Cutscene KogutSpeechCutscene(int soundEvent, CutsceneFlags flags) { return Speech(AdventureItemType.Kogut, -1, soundEvent, flags); }

	public static Cutscene Kopacz2SpeechCutscene(int soundEvent) { return Speech(AdventureItemType.Kopacz2, -1, soundEvent, CutsceneFlags.Blocker); }

	public static Cutscene KosiarzSpeechCutscene(int soundEvent) { return Speech(AdventureItemType.DJKosiarz, -1, soundEvent, CutsceneFlags.Blocker); }

	public static Cutscene KrolSpeechCutscene(int soundEvent, CutsceneFlags flags) { return Speech(AdventureItemType.KrolKretow, -1, soundEvent, flags); }

	public static Cutscene KrolewnaSpeechCutscene(int soundEvent, CutsceneFlags flags) { return Speech(AdventureItemType.Krolewna, -1, soundEvent, flags); }

	public static Cutscene LucindaPSBSpeechCutscene(int soundEvent) { return Speech(AdventureItemType.LucindaPSB, -1, soundEvent, CutsceneFlags.Blocker); }

	public static Cutscene LucindaRynekSpeechCutscene(int soundEvent) { return Speech(AdventureItemType.LucindaRynek, -1, soundEvent, CutsceneFlags.Blocker); }
	public static Cutscene LucindaRynekSpeechCutscene(int soundEvent, CutsceneFlags flags) { return Speech(AdventureItemType.LucindaRynek, -1, soundEvent, flags); }

	public static Cutscene LucindaWiezienieSpeechCutscene(int soundEvent) { return Speech(AdventureItemType.WiezienieLucinda, -1, soundEvent, CutsceneFlags.Blocker); }

	public static Cutscene LucindaWySpeechCutscene(int soundEvent) { return Speech(AdventureItemType.LucindaWy, -1, soundEvent, CutsceneFlags.Blocker); }
	public static Cutscene LucindaWySpeechCutscene(int soundEvent, CutsceneFlags flags) { return Speech(AdventureItemType.LucindaWy, -1, soundEvent, flags); }

	public static Cutscene ManuelSpeechCutscene(int soundEvent) { return Speech(AdventureItemType.Manuel, -1, soundEvent, CutsceneFlags.Blocker); }
	public static Cutscene ManuelSpeechCutscene(int soundEvent, CutsceneFlags flags) { return Speech(AdventureItemType.Manuel, -1, soundEvent, flags); }

	public static Cutscene PingielSpeechCutscene(int soundEvent) { return Speech(AdventureItemType.Pingiel, -1, soundEvent, CutsceneFlags.Blocker); }
	public static Cutscene PingielSpeechCutscene(int soundEvent, CutsceneFlags flags) { return Speech(AdventureItemType.Pingiel, -1, soundEvent, flags); }

	public static Cutscene RamonSpeechCutscene(int soundEvent) { return Speech(AdventureItemType.RamonRynek, -1, soundEvent, CutsceneFlags.Blocker); }

	public static Cutscene SergioSpeechCutscene(int soundEvent) { return Speech(AdventureItemType.SergioRynek, -1, soundEvent, CutsceneFlags.Blocker); }

	public static Cutscene Straznik1WySpeechCutscene(int soundEvent) { return Speech(AdventureItemType.Straznik1Wy, -1, soundEvent, CutsceneFlags.Blocker); }

	public static Cutscene Straznik2WySpeechCutscene(int soundEvent) { return Speech(AdventureItemType.Straznik2Wy, -1, soundEvent, CutsceneFlags.Blocker); }

	public static Cutscene WiezienieStraznik1SpeechCutscene(int soundEvent) { return Speech(AdventureItemType.WiezienieStraznik1, -1, soundEvent, CutsceneFlags.Blocker); }

	public static Cutscene WiezienieStraznik2SpeechCutscene(int soundEvent) { return Speech(AdventureItemType.WiezienieStraznik2, -1, soundEvent, CutsceneFlags.Blocker); }

	public static Cutscene XavierSpeechCutscene(int soundEvent) { return Speech(AdventureItemType.Xavier, -1, soundEvent, CutsceneFlags.Blocker); }
	public static Cutscene XavierSpeechCutscene(int soundEvent, CutsceneFlags flags) { return Speech(AdventureItemType.Xavier, -1, soundEvent, flags); }

	#endregion

	#region Walks and pick-ups

	/// <summary>
	/// Kretes walks to walkObject turned to lookObject (a click elsewhere may break the walk off),
	/// then the given steps follow, which cannot be broken off.
	/// </summary>
	public static RootCutscene CreateKretesWalkCutscene(int id, int walkObject, int lookObject, params Cutscene[] cuts)
	{
		RootCutscene root = new RootCutscene(id, CutsceneFlags.Default, KretesWalk(walkObject, lookObject));
		root.AppendCutscenes(cuts);
		return root;
	}

	/// <summary>
	/// The same, only started while Kretes is on the given walker.
	/// </summary>
	public static RootCutscene CreateKretesWalkCutscene(int id, int walkObject, int lookObject, int walkerId, params Cutscene[] cuts)
	{
		RootCutscene root = new RootCutscene(id, walkerId, CutsceneFlags.Default, KretesWalk(walkObject, lookObject));
		root.AppendCutscenes(cuts);
		return root;
	}

	private static Cutscene[] KretesWalk(int walkObject, int lookObject)
	{
		return new Cutscene[] {
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(walkObject, lookObject)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false))
		};
	}

	/// <summary>
	/// Kretes walks to the item and uses it: the clip, length seconds later the trigger and the
	/// item's update on the UI, then his line, which a click may skip.
	/// </summary>
	public static RootCutscene CreateKretesTakeCutscene(int id, int walkObject, int lookObject, string takeAnimation, float length, int soundEvent, AdventureItemType item, AdventureTrigger trigger)
	{
		RootCutscene root = new RootCutscene(id, CutsceneFlags.Default, KretesWalk(walkObject, lookObject));
		root.AppendCutscenes(
			new ActorAnimation(CutsceneFlags.DontRepeat, new AnimationClipInfo(AdventureItemType.Kretes, takeAnimation)),
			new TimeBlocker(length),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, trigger),
				new CutsceneCommand(CutsceneCommandType.UpdateItemUI, item),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
			KretesSpeechCutscene(soundEvent),
			FastForwardEnd(),
			QuickSave());
		return root;
	}

	/// <summary>
	/// A pick-up at the market: Kretes walks to the item, waits for the stall keepers to leave
	/// their idle, takes it, gets it and comments on it.
	/// </summary>
	public static RootCutscene CreateGrzybKretesTakeCutscene(int id, int walkerId, int walkObject, int lookObject, string takeAnimation, AdventureItemType[] idleNPCs, float length, int soundEvent, AdventureItemType item, AdventureTrigger trigger)
	{
		return CreateGrzybKretesTakeCutscene(id, walkerId, walkObject, lookObject, takeAnimation, idleNPCs, length, soundEvent, -1, item, trigger);
	}

	/// <summary>
	/// The same with a sound of the taking (below 0 none).
	/// </summary>
	public static RootCutscene CreateGrzybKretesTakeCutscene(int id, int walkerId, int walkObject, int lookObject, string takeAnimation, AdventureItemType[] idleNPCs, float length, int soundEvent, int takeSound, AdventureItemType item, AdventureTrigger trigger)
	{
		RootCutscene root = new RootCutscene(id, walkerId, CutsceneFlags.Default, KretesWalk(walkObject, lookObject));
		root.AppendCutscenes(
			new IdleBlocker(-1, idleNPCs),
			new ActorAnimation(CutsceneFlags.DontRepeat, new AnimationClipInfo(AdventureItemType.Kretes, takeAnimation)));
		if (takeSound >= 0)
		{
			root.AppendCutscenes(new SoundEventCutscene(takeSound));
		}
		root.AppendCutscenes(
			new TimeBlocker(length),
			GetItem(item, trigger),
			KretesSpeechCutscene(soundEvent),
			FastForwardEnd(),
			QuickSave());
		return root;
	}

	/// <summary>
	/// A pick-up by Kretes: he walks to the item, takes it, gets it, turns to the camera and
	/// comments on it; the given steps follow before the game is saved.
	/// </summary>
	public static RootCutscene AbiCreateKretesTakeCutscene(int id, int walkerId, int heroObject, int cameraObject, int walkObject, int lookObject, string takeAnimation, float length, int soundEvent, AdventureItemType item, AdventureTrigger trigger, params Cutscene[] cuts)
	{
		return AbiCreateTakeCutscene(AdventureItemType.Kretes, id, walkerId, heroObject, cameraObject, walkObject, lookObject, takeAnimation, length, soundEvent, item, trigger, cuts);
	}

	/// <summary>
	/// The same pick-up by Reksio.
	/// </summary>
	public static RootCutscene AbiCreateReksioTakeCutscene(int id, int walkerId, int heroObject, int cameraObject, int walkObject, int lookObject, string takeAnimation, float length, int soundEvent, AdventureItemType item, AdventureTrigger trigger, params Cutscene[] cuts)
	{
		return AbiCreateTakeCutscene(AdventureItemType.Reksio, id, walkerId, heroObject, cameraObject, walkObject, lookObject, takeAnimation, length, soundEvent, item, trigger, cuts);
	}

	private static RootCutscene AbiCreateTakeCutscene(AdventureItemType hero, int id, int walkerId, int heroObject, int cameraObject, int walkObject, int lookObject, string takeAnimation, float length, int soundEvent, AdventureItemType item, AdventureTrigger trigger, Cutscene[] cuts)
	{
		RootCutscene root = new RootCutscene(id, walkerId, CutsceneFlags.Default,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
			new NPCMoveCutscene(hero, new NPCWalkInfo(walkObject, lookObject)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
			new ActorAnimation(CutsceneFlags.DontRepeat, new AnimationClipInfo(hero, takeAnimation)),
			new TimeBlocker(length),
			GetItem(item, trigger),
			new NPCMoveCutscene(hero, new NPCWalkInfo(heroObject, cameraObject)),
			Speech(hero, -1, soundEvent, CutsceneFlags.Blocker),
			FastForwardEnd());
		root.AppendCutscenes(cuts);
		root.AppendCutscenes(QuickSave());
		return root;
	}

	private static Cutscene GetItem(AdventureItemType item, AdventureTrigger trigger)
	{
		return new CutsceneCommandGroup(
			new CutsceneCommand(CutsceneCommandType.TriggerEvent, trigger),
			new CutsceneCommand(CutsceneCommandType.AddItemUI, item),
			new CutsceneCommand(CutsceneCommandType.EnableFastForward, true));
	}

	private static Cutscene FastForwardEnd()
	{
		return new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false));
	}

	private static Cutscene QuickSave()
	{
		return new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave));
	}

	#endregion

	#region Lookups

	/// <summary>
	/// The object meant: itself, a component's object, an NPC's model (item type), a scene object
	/// (index in SceneObjects) or the object of that name.
	/// </summary>
	public static GameObject FindGameObject(object target)
	{
		if (target is GameObject)
			return (GameObject)target;
		if (target is Component)
			return ((Component)target).gameObject;
		if (target is AdventureItemType)
		{
			AdventureNPC npc = AdventureManager.Instance.GetAdventureNPC((AdventureItemType)target);
			return npc != null ? npc.NPCObject : null;
		}
		if (target is int)
			return AdventureManager.Instance.CurrentScene.SceneObjects[(int)target];
		if (target is string)
			return GameObject.Find((string)target);
		return null;
	}

	/// <summary>
	/// A position given as it is, or the world position of the object meant.
	/// </summary>
	public static Vector3 FindPosition(object target)
	{
		if (target is Vector3)
			return (Vector3)target;
		return FindGameObject(target).transform.position;
	}

	public static Vector3 FindLocalPosition(object target)
	{
		if (target is Vector3)
			return (Vector3)target;
		return FindGameObject(target).transform.localPosition;
	}

	/// <summary>
	/// A rotation given as it is or as angles, or the rotation of the object meant.
	/// </summary>
	public static Quaternion FindRotation(object target)
	{
		if (target is Quaternion)
			return (Quaternion)target;
		if (target is Vector3)
			return Quaternion.Euler((Vector3)target);
		return FindGameObject(target).transform.rotation;
	}

	public static Quaternion FindLocalRotation(object target)
	{
		if (target is Quaternion)
			return (Quaternion)target;
		if (target is Vector3)
			return Quaternion.Euler((Vector3)target);
		return FindGameObject(target).transform.localRotation;
	}

	/// <summary>
	/// An Animation as it is, an NPC's model animation, or the object's animation.
	/// </summary>
	public static Animation FindAnimation(object target)
	{
		if (target is Animation)
			return (Animation)target;
		if (target is AdventureItemType)
		{
			AdventureNPC npc = AdventureManager.Instance.GetAdventureNPC((AdventureItemType)target);
			return npc != null ? npc.NPCAnimation : null;
		}
		GameObject obj = FindGameObject(target);
		return obj != null ? obj.animation : null;
	}

	/// <summary>
	/// A 2D animation as it is, one of the location's (index in Animations), or the object's.
	/// </summary>
	public static Animation2D FindAnimation2D(object target)
	{
		if (target is Animation2D)
			return (Animation2D)target;
		if (target is int)
			return AdventureManager.Instance.CurrentScene.Animations[(int)target];
		GameObject obj = FindGameObject(target);
		return obj != null ? obj.GetComponent(typeof(Animation2D)) as Animation2D : null;
	}

	public static Collider FindCollider(object target)
	{
		if (target is Collider)
			return (Collider)target;
		GameObject obj = FindGameObject(target);
		return obj != null ? obj.collider : null;
	}

	public static Rigidbody FindRigidbody(object target)
	{
		if (target is Rigidbody)
			return (Rigidbody)target;
		GameObject obj = FindGameObject(target);
		return obj != null ? obj.rigidbody : null;
	}

	/// <summary>
	/// Moves a 2D animation on by frames.
	/// </summary>
	public static void AddFrame(object target, int frames)
	{
		Animation2D anim = FindAnimation2D(target);
		if (anim != null)
		{
			anim.SetFrame(anim.CurrentFrame + frames);
		}
	}

	/// <summary>
	/// Puts the object meant on a layer, given by number or by name.
	/// </summary>
	public static void SetLayer(object target, object layer)
	{
		GameObject obj = FindGameObject(target);
		if (obj != null)
		{
			obj.layer = layer is string ? LayerMask.NameToLayer((string)layer) : (int)layer;
		}
	}

	#endregion
}
