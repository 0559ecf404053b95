/*
 * Sprite showing the start-screen image, built with an optional Tiled object.
 */
using GXPEngine;

public class MainMenuBG : Sprite
{
    public MainMenuBG(TiledMapParser.TiledObject obj = null) : base("start_screen.png", false, false)
    {

    }

    void Update()
    {

    }
}
