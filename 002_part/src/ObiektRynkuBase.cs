/// <summary>
/// A fixed thing at the market that Kretes looks at or talks about (Studzienka, Aidem, OkienkoNr2,
/// SzyldNowoscCebula): attached to its collider on entering the market.
/// </summary>
public abstract class ObiektRynkuBase : AdventureItem
{
	/// <summary>
	/// Its collider (RynekConsts).
	/// </summary>
	private readonly int obiektCollider;

	protected ObiektRynkuBase(AdventureItemType item, int obiektCollider)
		: base(Location.Rynek, item, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
		this.obiektCollider = obiektCollider;
	}

	protected ObiektRynkuBase(GameBinaryReader reader, int obiektCollider)
		: base(reader)
	{
		this.obiektCollider = obiektCollider;
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[obiektCollider]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
