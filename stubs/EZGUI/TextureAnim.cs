// Stand-in for the sprite animation of the third-party GUI kit (the kit is not here): the type that ISpritePackable names.
public class TextureAnim
{
}
