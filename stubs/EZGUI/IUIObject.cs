// Stand-in for the control interface of the third-party GUI kit (the kit is not here): the type that EZDelegates and IUIContainer name.
public interface IUIObject
{
}
