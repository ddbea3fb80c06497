/// <summary>
/// Phases of a throw, from the throw itself through the particle stage to finished.
/// </summary>
public enum ThrowState
{
	Throw,
	Particle,
	Finished
}
