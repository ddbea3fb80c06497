/// <summary>
/// The actions that the manager asks of an adventure object; the object answers with the method
/// bound by [Verb] to the verb and its current state. Use and UseWith take a VerbEventArgs,
/// EnterLocation and LeaveLocation the Location entered or left.
/// </summary>
public enum AdventureVerb
{
	Use,
	UseWith,
	EnterLocation,
	LeaveLocation
}
