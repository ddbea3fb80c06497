using UnityEngine;

/// <summary>
/// The six barrels of the rats' nest that Reksio hides in from the rat guard. Using barrel N plays
/// its hiding cutscene, which fires Verb_BeczkaNUse: the barrel is marked occupied (BeczkaStan,
/// read by name as beczka_N) and saved, so a loaded game puts him back in it. Leaving the barrel
/// (the scene's beczka_check cutscene) fires Verb_BeczkaCheck, which empties them all.
/// </summary>
[AdventureItem(AdventureItemType.Beczki, AdventureState.ItemSpawned)]
public class Beczki : AdventureItem
{
	public bool[] BeczkaStan = new bool[6];

	public Beczki()
		: base(Location.GniazdoSzczurow, AdventureItemType.Beczki, ObjectType.Item, AdventureItemFlags.CanHighlight, null)
	{
	}

	public Beczki(GameBinaryReader reader)
		: base(reader)
	{
		for (int i = 0; i < BeczkaStan.Length; i++)
			BeczkaStan[i] = reader.ReadBoolean();
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
		for (int i = 0; i < BeczkaStan.Length; i++)
			writer.Write(BeczkaStan[i]);
	}

	public bool beczka_1 { get { return BeczkaStan[0]; } }
	public bool beczka_2 { get { return BeczkaStan[1]; } }
	public bool beczka_3 { get { return BeczkaStan[2]; } }
	public bool beczka_4 { get { return BeczkaStan[3]; } }
	public bool beczka_5 { get { return BeczkaStan[4]; } }
	public bool beczka_6 { get { return BeczkaStan[5]; } }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Beczka1Use, AdventureState.BeczkaUzywana)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Beczka2Use, AdventureState.BeczkaUzywana)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Beczka3Use, AdventureState.BeczkaUzywana)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Beczka4Use, AdventureState.BeczkaUzywana)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Beczka5Use, AdventureState.BeczkaUzywana)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Beczka6Use, AdventureState.BeczkaUzywana)]
	public void Schowany(StateEventArgs args)
	{
		switch (args.Trigger)
		{
			case AdventureTrigger.Verb_Beczka1Use: BeczkaStan[0] = true; break;
			case AdventureTrigger.Verb_Beczka2Use: BeczkaStan[1] = true; break;
			case AdventureTrigger.Verb_Beczka3Use: BeczkaStan[2] = true; break;
			case AdventureTrigger.Verb_Beczka4Use: BeczkaStan[3] = true; break;
			case AdventureTrigger.Verb_Beczka5Use: BeczkaStan[4] = true; break;
			case AdventureTrigger.Verb_Beczka6Use: BeczkaStan[5] = true; break;
		}
	}

	[Trigger(AdventureState.BeczkaUzywana, AdventureTrigger.Verb_BeczkaCheck, AdventureState.ItemSpawned)]
	public void Wyszedl(StateEventArgs args)
	{
		for (int i = 0; i < BeczkaStan.Length; i++)
			BeczkaStan[i] = false;
	}

	/// <summary>
	/// The barrels' colliders follow each other from beczka1, as do their cutscenes.
	/// </summary>
	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Schowaj(VerbEventArgs args)
	{
		int n = System.Array.IndexOf(GraphicsObjects, args.Source);
		if (n >= 0)
			CutsceneScript.PlayCutsceneOnce(GniazdoSzczurowConsts.Cutscenes.beczka1 + n);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		for (int i = 0; i < BeczkaStan.Length; i++)
			AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.beczka1 + i]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
