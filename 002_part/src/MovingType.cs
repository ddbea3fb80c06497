/// <summary>
/// Typ poruszania się NPC'a
/// </summary>
public enum MovingType
{
	/// <summary>
	/// Stop = -1, so it lies below Walk = 0 and Run = 1.
	/// </summary>
	Stop = -1,
	Walk = 0,
	Run = 1
}
