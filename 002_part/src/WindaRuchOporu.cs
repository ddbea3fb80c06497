using UnityEngine;

/// <summary>
/// A lift of the resistance's hideout (ROWinda1Pom in room 1, ROWinda5Pom in room 5). The ride
/// cutscenes open and close its doors by name (PlayWindaSeqKeyFrame): the two door leaves slide
/// apart by their width and back. Closing the cabin the hero has just entered (ride) also swings the
/// floor needle in room 5. The lifts stand still from the start of episode 3 until Alfredo and
/// Fernando set them going (epizod2_winda5Pom_talk_1, Verb_ROWinda_Active); then using one rides it.
/// </summary>
public abstract class WindaRuchOporu : AdventureItem
{
	public enum WindaAction
	{
		Open,
		Close
	}

	/// <summary>
	/// Seconds the doors take to open or close.
	/// </summary>
	public static readonly float CzasDrzwi = 0.8f;

	private Transform lewe;
	private Transform prawe;
	private float leweX;
	private float praweX;
	private Animate.SequenceKeyFrame drzwi;

	/// <summary>
	/// The scene objects (RuchOporuConsts.Objects) of its left and right door leaves.
	/// </summary>
	private readonly int leweDrzwi;
	private readonly int praweDrzwi;
	/// <summary>
	/// Its collider (RuchOporuConsts.Colliders).
	/// </summary>
	private readonly int kolizja;
	/// <summary>
	/// Its cutscenes (RuchOporuConsts.Cutscenes): Kretes at the lift standing still, the ride.
	/// </summary>
	private readonly int stoi;
	private readonly int jazda;

	protected WindaRuchOporu(AdventureItemType item, int leweDrzwi, int praweDrzwi, int kolizja, int stoi, int jazda)
		: base(Location.RuchOporu, item, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
		this.leweDrzwi = leweDrzwi;
		this.praweDrzwi = praweDrzwi;
		this.kolizja = kolizja;
		this.stoi = stoi;
		this.jazda = jazda;
	}

	protected WindaRuchOporu(GameBinaryReader reader, int leweDrzwi, int praweDrzwi, int kolizja, int stoi, int jazda)
		: base(reader)
	{
		this.leweDrzwi = leweDrzwi;
		this.praweDrzwi = praweDrzwi;
		this.kolizja = kolizja;
		this.stoi = stoi;
		this.jazda = jazda;
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode3, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_ROWinda_Active, AdventureState.RO_WindaActive)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Stoi(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(stoi);
	}

	[Verb(AdventureVerb.Use, AdventureState.RO_WindaActive)]
	public void Jedz(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Jazda(jazda));
	}

	/// <summary>
	/// The ride this time.
	/// </summary>
	protected virtual int Jazda(int jazda)
	{
		return jazda;
	}

	public void PlayWindaSeqKeyFrame(WindaAction action, bool ride)
	{
		if (lewe == null || prawe == null)
			return;
		// Open: each leaf slides aside by its own width (its scale x); Close: back to its place.
		float szer = action == WindaAction.Open ? lewe.lossyScale.x : 0f;
		if (drzwi != null)
			Animate.Instance.StopKeyFrame(drzwi);
		drzwi = new Animate.SequenceKeyFrame(0,
			new Animate.SimultaneousKeyFrame(1,
				new Animate.MoveToLocalX(2, lewe, leweX - szer, CzasDrzwi, Ease.Linear),
				new Animate.MoveToLocalX(3, prawe, praweX + szer, CzasDrzwi, Ease.Linear)));
		Animate.Instance.StartKeyFrame(drzwi);

		if (ride && action == WindaAction.Close)
		{
			Animation wskazowka = ManagerScript.CurrentScene.SceneObjects[RuchOporuConsts.Objects.Winda5PomWskazowka].animation;
			if (wskazowka != null)
				wskazowka.Play();
		}
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		// The doors stand closed in the scene; their places are the closed positions.
		lewe = ManagerScript.CurrentScene.SceneObjects[leweDrzwi].transform;
		prawe = ManagerScript.CurrentScene.SceneObjects[praweDrzwi].transform;
		leweX = lewe.localPosition.x;
		praweX = prawe.localPosition.x;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[kolizja]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		if (drzwi != null && Animate.Instance != null)
			Animate.Instance.StopKeyFrame(drzwi);
		drzwi = null;
		lewe = null;
		prawe = null;
		DetachObject();
		CleanObject();
	}
}
