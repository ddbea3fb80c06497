using System;

/// <summary>
/// Typ płaszczyzny poruszania się NPC'ów
/// </summary>
[Serializable]
public enum MovingPlaneType : int {
	/// <summary>
	/// Scene = 0, and the later types follow as 1, 2 and 3.
	/// </summary>
	Scene = 0,
	Moving,
	FirstPlan,
	FirstPlanMinus
}
