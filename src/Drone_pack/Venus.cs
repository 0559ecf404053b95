/*
 * Sets up a two-frame planet sprite sheet on frame 0, positioned from its top-left corner.
 */
using GXPEngine;
using TiledMapParser;

public class Venus : AnimationSprite
{
    public Venus(TiledObject obj = null) : base("venus.png", 2, 1, -1, false, false)
    {
        currentFrame = 0;
        SetOrigin(0, 0);
    }

    void Update()
    {
    }
}
