/*
 * Sprite showing the game-over screen image, built with an optional Tiled object.
 */
using GXPEngine;

public class GameOverBG : Sprite
{
    public GameOverBG(TiledMapParser.TiledObject obj = null) : base("game_over_screen.png", false, false)
    {

    }

    void Update()
    {

    }
}
