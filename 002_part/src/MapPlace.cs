/*
 * Serializable pairing of a map button, its renderer and the Location it stands for.
 */
using UnityEngine;

[System.Serializable]
public class MapPlace
{
    public ObserverCollider Button;
    public Location location;
    public Renderer renderer;

    public MapPlace( ObserverCollider btn, Renderer ren, Location loc)
    {
        Button = btn;
        renderer = ren;
        location = loc;
    }
}
