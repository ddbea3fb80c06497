// Stand-in for the drag-and-drop interface of the third-party GUI kit (the kit is not here): the type that IUIContainer names.
public interface IEZDragDrop
{
}
