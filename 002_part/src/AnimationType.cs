/// <summary>
/// How the frames of an imported animation are stored; the importer packs them into an atlas.
/// </summary>
public enum AnimationType
{
	Atlas
}
