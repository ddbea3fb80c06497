using UnityEngine;

/// <summary>
/// A location's notice boards, read by Kretes in episode 5 (the items' own classes are not here;
/// written from the scenes' cutscenes; the market's Obwieszczenia, the mayor's seat's
/// ObwieszczeniaPSB, the prison's ObwieszczenieWiezienie, the dump's ObwieszczeniaWysypisko).
/// Board k (its colliders follow each other) first plays its first reading (talk_1 + k - 1), whose
/// Verb_E5_Obwieszczenie_First marks it read (saved; its count is E6_ZdemaskowacBurmistrzaTask's),
/// from then on its later one (talk_2 + k - 1).
/// </summary>
public abstract class ObwieszczeniaBase : AdventureItem
{
	public bool[] Przeczytane;

	/// <summary>
	/// The first board's collider (the location's *Consts) and the two readings of board 1.
	/// </summary>
	private readonly int pierwszyCollider;
	private readonly int talk1;
	private readonly int talk2;

	// The board whose first reading is playing.
	private int czytane = -1;

	protected ObwieszczeniaBase(Location location, AdventureItemType item, int pierwszyCollider, int ile, int talk1, int talk2)
		: base(location, item, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
		this.pierwszyCollider = pierwszyCollider;
		this.talk1 = talk1;
		this.talk2 = talk2;
		Przeczytane = new bool[ile];
	}

	protected ObwieszczeniaBase(GameBinaryReader reader, int pierwszyCollider, int ile, int talk1, int talk2)
		: base(reader)
	{
		this.pierwszyCollider = pierwszyCollider;
		this.talk1 = talk1;
		this.talk2 = talk2;
		Przeczytane = new bool[ile];
		for (int i = 0; i < ile; i++)
			Przeczytane[i] = reader.ReadBoolean();
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
		for (int i = 0; i < Przeczytane.Length; i++)
			writer.Write(Przeczytane[i]);
	}

	[Trigger(AdventureState.Any, AdventureTrigger.Verb_E5_Obwieszczenie_First, AdventureState.ItemSpawned)]
	public void Przeczytana(StateEventArgs args)
	{
		if (czytane >= 0)
			Przeczytane[czytane] = true;
		czytane = -1;
	}

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Czytaj(VerbEventArgs args)
	{
		int k = System.Array.IndexOf(GraphicsObjects, args.Source);
		if (k < 0)
			return;
		if (Przeczytane[k])
			CutsceneScript.PlayCutsceneOnce(talk2 + k);
		else
		{
			czytane = k;
			CutsceneScript.PlayCutsceneOnce(talk1 + k);
		}
	}

	/// <summary>
	/// The boards are read in episode 5 only.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation || ManagerScript.CurrentEpisode != Episode.Episode5)
			return;
		ObserverCollider[] tablice = new ObserverCollider[Przeczytane.Length];
		System.Array.Copy(ManagerScript.CurrentScene.Colliders, pierwszyCollider, tablice, 0, tablice.Length);
		AddGraphicsObjects(tablice);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		czytane = -1;
		DetachObject();
		CleanObject();
	}
}
