// Stand-in for the pointer state of the third-party GUI kit (the kit is not here): the type that EZDelegates names.
public struct POINTER_INFO
{
}
