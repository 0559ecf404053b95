/*
 * Animation sprite cut from a 2-by-1 sheet, held on frame 0 with a top-left origin.
 */
using GXPEngine;
using TiledMapParser;

public class Mars : AnimationSprite
{
    public Mars(TiledObject obj = null) : base("mars.png", 2, 1, -1, false, false)
    {
        currentFrame = 0;
        SetOrigin(0, 0);
    }

    void Update()
    {
    }
}
