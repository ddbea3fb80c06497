/// <summary>
/// Direction in which a cutscene plays an Animation2D: as its event says, forwards, or backwards.
/// </summary>
public enum Animation2DPlayMode
{
	Normal,
	Forward,
	Backward
}
