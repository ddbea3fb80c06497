/// <summary>
/// Ways an invoked object is looked up: as an adventure object, a net object, or a scene object by
/// type.
/// </summary>
public enum InvokeObjectType
{
	AdventureObject,
	NetObject,
	SceneObjectByType
}
