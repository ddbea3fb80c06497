/// <summary>
/// The method a DelegateCutscene calls.
/// </summary>
public delegate void DelegateType();
