/// <summary>
/// What an NPC's PathSearcher is doing: standing still, walking or running to its goal, or turning
/// to look at something after the walk.
/// </summary>
public enum CharacterState
{
	Still,
	Walk,
	Run,
	LookAtAfterMove
}
