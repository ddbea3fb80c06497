// Stand-in for the sprite frame of the third-party GUI kit (the kit is not here): the type that ISpriteAggregator names.
public class CSpriteFrame
{
}
