using UnityEngine;

/// <summary>
/// Alfredo at the dump. He pays Kretes for work in the sorting hall: coming back from it calls
/// BylemWSortowni, and the pay talk calls KasaOdebrana once the pay is handed over; the flag
/// (BylWSortowni) is saved so the pay is still owed after a load.
/// </summary>
[AdventureItem(AdventureItemType.AlfredoWy)]
public class AlfredoWy : AlfredoBase
{
	private bool bylWSortowni;

	public AlfredoWy()
		: base(Location.Wysypisko, AdventureItemType.AlfredoWy)
	{
	}

	public AlfredoWy(GameBinaryReader reader)
		: base(reader)
	{
		bylWSortowni = reader.ReadBoolean();
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
		writer.Write(bylWSortowni);
	}

	/// <summary>
	/// Kretes has worked in the sorting hall and has pay to collect.
	/// </summary>
	public bool BylWSortowni
	{
		get { return bylWSortowni; }
	}

	public void BylemWSortowni()
	{
		bylWSortowni = true;
	}

	public void KasaOdebrana()
	{
		bylWSortowni = false;
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location == ItemLocation)
			InitNPC(WysypiskoConsts.Objects.AlfredoObject, WysypiskoConsts.Objects.alfredoStart);
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
