using UnityEngine;

/// <summary>
/// The three levers of the rats' nest that open the hatches over the well. Each lever's cutscene
/// fires its Verb_WajchaNUse when the lever moves, flipping it (wajcha_N, read by name); opening
/// one closes any other that is open, so at most one hatch stands open. Using a lever opens or
/// closes it.
/// </summary>
[AdventureItem(AdventureItemType.Wajcha, AdventureState.ItemSpawned)]
public class Wajcha : AdventureItem
{
	private bool[] otwarta = new bool[3];

	public Wajcha()
		: base(Location.GniazdoSzczurow, AdventureItemType.Wajcha, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public Wajcha(GameBinaryReader reader)
		: base(reader)
	{
		for (int i = 0; i < otwarta.Length; i++)
			otwarta[i] = reader.ReadBoolean();
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
		for (int i = 0; i < otwarta.Length; i++)
			writer.Write(otwarta[i]);
	}

	public bool wajcha_1 { get { return otwarta[0]; } }
	public bool wajcha_2 { get { return otwarta[1]; } }
	public bool wajcha_3 { get { return otwarta[2]; } }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Wajcha1Use, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Wajcha2Use, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Wajcha3Use, AdventureState.ItemSpawned)]
	public void Przestaw(StateEventArgs args)
	{
		int i = args.Trigger == AdventureTrigger.Verb_Wajcha1Use ? 0 : args.Trigger == AdventureTrigger.Verb_Wajcha2Use ? 1 : 2;
		otwarta[i] = !otwarta[i];
	}

	/// <summary>
	/// The levers' colliders and their open/close cutscene pairs follow each other from lever 1.
	/// </summary>
	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Uzyj(VerbEventArgs args)
	{
		int i = System.Array.IndexOf(GraphicsObjects, args.Source);
		if (i >= 0)
			CutsceneScript.PlayCutsceneOnce((otwarta[i] ? GniazdoSzczurowConsts.Cutscenes.pokrywa_1_close : GniazdoSzczurowConsts.Cutscenes.pokrywa_1_open) + 2 * i);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		for (int i = 0; i < otwarta.Length; i++)
			AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.wajcha1 + i]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
