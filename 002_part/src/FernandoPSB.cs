using UnityEngine;

/// <summary>
/// Fernando in front of the mayor's seat. He buys the posters Kretes brings: the poster cutscene
/// calls UsunPlakat between Kretes handing them over and Fernando paying, which takes the poster
/// out of Kretes's inventory.
/// </summary>
[AdventureItem(AdventureItemType.FernandoPSB)]
public class FernandoPSB : FernandoBase
{
	public FernandoPSB()
		: base(Location.PrzedSiedzibaBurmistrza, AdventureItemType.FernandoPSB)
	{
	}

	public FernandoPSB(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	public void UsunPlakat()
	{
		ManagerScript.RemoveItemUI(AdventureItemType.Plakat);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location == ItemLocation)
			InitNPC(PSBConsts.Objects.FernandoObject, PSBConsts.Objects.fernandoStart, 0);
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}
