/*
 * Builds a collider-less object whose children are created from a Tiled map's object groups.
 */
using GXPEngine;
using TiledMapParser;

public class Level : GameObject
{
    public Level(string filename) : base(false)
    {
        TiledLoader loader = new TiledLoader(filename, this);
        loader.autoInstance = true;
        loader.LoadObjectGroups();
    }
}
