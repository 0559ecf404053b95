/*
 * Menu image placed at the given position and drawn fully opaque.
 */
using GXPEngine;

class menuBackground : Sprite
{
    public menuBackground(int posX, int posY) : base("menu.png")
    {
        x = posX;
        y = posY;
        alpha = 1f;
    }
}
