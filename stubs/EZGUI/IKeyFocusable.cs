// Stand-in for the keyboard focus interface of the third-party GUI kit (the kit is not here): the type that EZDelegates names.
public interface IKeyFocusable
{
}
