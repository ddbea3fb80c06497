using UnityEngine;

/// <summary>
/// The ten valves of the dump's pipes (ZaworyWysypisko), in the order 1A, 2A, 1B, 2B ... 1E, 2E of
/// their colliders and cutscenes. Water gushes from pipe X while either of its valves 1X, 2X is
/// open; the pipes task is done when every valve is closed. Using a valve plays its open or close
/// cutscene, which fires its Verb_ZaworNX_Use (the valve turns, shown with the transitional
/// material) and then calls ZmianaMaterialu, which shows the new position and starts or stops the
/// pipe's gush. Before the task (and after it) Kretes refuses to touch them.
/// </summary>
[AdventureItem(AdventureItemType.ZaworyWysypisko)]
public class Zawor : AdventureItem
{
	/// <summary>
	/// One valve.
	/// </summary>
	public class Kurek
	{
		public bool Opened;

		public Kurek(bool opened)
		{
			Opened = opened;
		}
	}

	/// <summary>
	/// The valves' triggers in the valves' order.
	/// </summary>
	private static readonly AdventureTrigger[] triggers = new AdventureTrigger[]
	{
		AdventureTrigger.Verb_Zawor1A_Use, AdventureTrigger.Verb_Zawor2A_Use,
		AdventureTrigger.Verb_Zawor1B_Use, AdventureTrigger.Verb_Zawor2B_Use,
		AdventureTrigger.Verb_Zawor1C_Use, AdventureTrigger.Verb_Zawor2C_Use,
		AdventureTrigger.Verb_Zawor1D_Use, AdventureTrigger.Verb_Zawor2D_Use,
		AdventureTrigger.Verb_Zawor1E_Use, AdventureTrigger.Verb_Zawor2E_Use,
	};

	/// <summary>
	/// All open at first: the water runs from every pipe.
	/// </summary>
	public Kurek[] zawory;

	public Zawor()
		: base(Location.Wysypisko, AdventureItemType.ZaworyWysypisko, ObjectType.Item, AdventureItemFlags.CanHighlight, null)
	{
		zawory = new Kurek[triggers.Length];
		for (int i = 0; i < zawory.Length; i++)
			zawory[i] = new Kurek(true);
	}

	public Zawor(GameBinaryReader reader)
		: base(reader)
	{
		zawory = new Kurek[triggers.Length];
		for (int i = 0; i < zawory.Length; i++)
			zawory[i] = new Kurek(reader.ReadBoolean());
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
		for (int i = 0; i < zawory.Length; i++)
			writer.Write(zawory[i].Opened);
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_RuryTask_Start, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_E2_RuryTask_Done, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	/// <summary>
	/// A valve turns: it changes position and shows the transitional material until
	/// ZmianaMaterialu.
	/// </summary>
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Zawor1A_Use, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Zawor2A_Use, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Zawor1B_Use, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Zawor2B_Use, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Zawor1C_Use, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Zawor2C_Use, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Zawor1D_Use, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Zawor2D_Use, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Zawor1E_Use, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Zawor2E_Use, AdventureState.ItemSpawned)]
	public void Przekrec(StateEventArgs args)
	{
		int i = System.Array.IndexOf(triggers, args.Trigger);
		zawory[i].Opened = !zawory[i].Opened;
		SetMaterial(i, WysypiskoConsts.Materials.zawor_przejsciowy);
	}

	/// <summary>
	/// Called by the valve cutscene after the turn: shows the valve's new position, starts or stops
	/// its pipe's gush, and when the last valve is closed plays Alfredo's success talk.
	/// </summary>
	public void ZmianaMaterialu(AdventureTrigger trigger)
	{
		int i = System.Array.IndexOf(triggers, trigger);
		SetMaterial(i, zawory[i].Opened ? WysypiskoConsts.Materials.zawor_otwarty : WysypiskoConsts.Materials.zawor_zamkniety);

		// The pipe changes only when this valve was the first of its pair to open or the last to
		// close (i ^ 1 is the other valve of the pair).
		int rura = i / 2;
		if (!zawory[i ^ 1].Opened)
			CutsceneScript.QueueCutscene((zawory[i].Opened ? WysypiskoConsts.Cutscenes.zawor_A_open : WysypiskoConsts.Cutscenes.zawor_A_close) + 2 * rura);

		if (WszystkieZamkniete)
			CutsceneScript.QueueCutscene(WysypiskoConsts.Cutscenes.zawor_sukces);
	}

	/// <summary>
	/// Water runs from pipe 0..4 (A..E) while either of its two valves is open.
	/// </summary>
	private bool RuraPlynie(int rura)
	{
		return zawory[2 * rura].Opened || zawory[2 * rura + 1].Opened;
	}

	private bool WszystkieZamkniete
	{
		get
		{
			for (int i = 0; i < zawory.Length; i++)
				if (zawory[i].Opened)
					return false;
			return true;
		}
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	[Verb(AdventureVerb.Use, AdventureState.ItemFinished)]
	public void NieDotykac(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.zawory_nie_dotykac);
	}

	/// <summary>
	/// The valve's collider picks its cutscene pair: open when closed, close when open.
	/// </summary>
	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Uzyj(VerbEventArgs args)
	{
		int i = System.Array.IndexOf(GraphicsObjects, args.Source);
		if (i < 0)
			return;
		CutsceneScript.PlayCutsceneOnce((zawory[i].Opened ? WysypiskoConsts.Cutscenes.zawor_1A_close : WysypiskoConsts.Cutscenes.zawor_1A_open) + 2 * i);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location == ItemLocation)
			InitItem();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}

	/// <summary>
	/// Hooks the valves' colliders up, shows their positions and lets the water run from the open
	/// pipes (the gush animations chlustA..E).
	/// </summary>
	private void InitItem()
	{
		for (int i = 0; i < zawory.Length; i++)
		{
			AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[WysypiskoConsts.Colliders.zawor_1 + i]);
			SetMaterial(i, zawory[i].Opened ? WysypiskoConsts.Materials.zawor_otwarty : WysypiskoConsts.Materials.zawor_zamkniety);
		}
		AttachObject();
		for (int rura = 0; rura < zawory.Length / 2; rura++)
		{
			Animation2D chlust = ManagerScript.CurrentScene.Animations[WysypiskoConsts.Animations.chlustA + rura];
			chlust.gameObject.SetActiveRecursively(RuraPlynie(rura));
			if (RuraPlynie(rura))
				chlust.Play();
		}
	}

	private void SetMaterial(int zawor, int material)
	{
		if (GraphicsObjects == null || zawor >= GraphicsObjects.Length)
			return;
		Renderer r = GraphicsObjects[zawor].renderer;
		Material[] materials = ManagerScript.CurrentScene.Materials;
		if (r != null && materials != null && material < materials.Length)
			r.sharedMaterial = materials[material];
	}
}
