/*
 * Non-animated sprite showing background.png; accepts an optional Tiled object without reading it.
 */
using GXPEngine;
using TiledMapParser;

public class Background : Sprite
{
    public Background(TiledObject obj = null) : base("background.png", false, false)
    {
    }

    void Update()
    {

    }
}
