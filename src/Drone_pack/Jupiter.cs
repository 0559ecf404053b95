/*
 * Two-frame horizontal sprite sheet held on its first frame, with its origin at the top-left
 * corner.
 */
using GXPEngine;
using TiledMapParser;

public class Jupiter : AnimationSprite
{
    public Jupiter(TiledObject obj = null) : base("jupiter.png", 2, 1, -1, false, false)
    {
        currentFrame = 0;
        SetOrigin(0, 0);
    }

    void Update()
    {
    }
}
