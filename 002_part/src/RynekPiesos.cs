/// <summary>
/// The money lying at the market (the item's own class is not here; written from the scene's
/// cutscenes): rynek_piesos_take puts it on the bar as piesos (Piesos) and fires
/// Verb_RynekPiesosTake, and it leaves the scene.
/// See PrzedmiotOdEpizodu2.
/// </summary>
[AdventureItem(AdventureItemType.RynekPiesos)]
public class RynekPiesos : PrzedmiotOdEpizodu2
{
	public RynekPiesos()
		: base(Location.Rynek, AdventureItemType.RynekPiesos, null, RynekConsts.Colliders.pieniadze, RynekConsts.Cutscenes.rynek_piesos_take)
	{
	}

	public RynekPiesos(GameBinaryReader reader) : base(reader, RynekConsts.Colliders.pieniadze, RynekConsts.Cutscenes.rynek_piesos_take) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_RynekPiesosTake, AdventureState.ItemFinished)]
	public void Wziete(StateEventArgs args)
	{
		TakeFromScene();
	}
}
