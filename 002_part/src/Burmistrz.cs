using UnityEngine;

/// <summary>
/// The mayor at his desk (the character's own class is not here; written from the office's
/// cutscenes). Until he has the cheese his talk is one line (Burmistrz_talk_1); the cheese given
/// (ser_give fires Verb_BurmistrzSerTake) sets him gnawing it, and then he can be photographed with
/// the camera (Burmistrz_useAparat fires Verb_BurmistrzAparatUse); after the cheese his talk is
/// Burmistrz_talk_2. Anything else given is turned down.
/// </summary>
[AdventureItem(AdventureItemType.Burmistrz)]
public class Burmistrz : AdventureNPC
{
	public Burmistrz()
		: base(Location.SiedzibaBurmistrza, AdventureItemType.Burmistrz, ObjectType.NPC, NPCFlags.HasAnimations | NPCFlags.Clickable)
	{
	}

	public Burmistrz(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_BurmistrzSerTake, AdventureState.NPCBurmistrzSerTake)]
	[Trigger(AdventureState.NPCBurmistrzSerTake, AdventureTrigger.Verb_BurmistrzAparatUse, AdventureState.NPCBurmistrzZdjecieDone)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Talk1(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(SiedzibaConsts.Cutscenes.Burmistrz_talk_1);
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCBurmistrzSerTake)]
	[Verb(AdventureVerb.Use, AdventureState.NPCBurmistrzZdjecieDone)]
	public void Talk2(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(SiedzibaConsts.Cutscenes.Burmistrz_talk_2);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void Daj(VerbEventArgs args)
	{
		AdventureItemType item = args.UseWith != null ? args.UseWith.Item : AdventureItemType.None;
		if (item == AdventureItemType.Ser && CurrentState == AdventureState.ItemNotSpawnedYet)
			CutsceneScript.PlayCutsceneOnce(SiedzibaConsts.Cutscenes.ser_give);
		else if (item == AdventureItemType.AparatSiedziba && CurrentState == AdventureState.NPCBurmistrzSerTake)
			CutsceneScript.PlayCutsceneOnce(SiedzibaConsts.Cutscenes.Burmistrz_useAparat);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
	}

	/// <summary>
	/// He sits at the desk (the scene's object). Once he has the cheese he keeps gnawing it, with its
	/// sound, as ser_give left him.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		InitComponents(ManagerScript.CurrentScene.SceneObjects[SiedzibaConsts.Objects.BurmistrzObject]);
		NPCAnimation[BurmistrzAnimations.GryzieSer].wrapMode = WrapMode.Loop;
		if (CurrentState != AdventureState.ItemNotSpawnedYet)
		{
			NPCAnimation.Blend(BurmistrzAnimations.GryzieSer, 1f, 1f);
			SoundSystem.Instance.PlayEvent(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.sfxSburWnetrzeJeSer);
		}
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
