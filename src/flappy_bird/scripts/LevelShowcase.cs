/*
 * Draws "Level: N" in the Geizer font on an 800x600 transparent canvas, clearing it before each
 * redraw so old numbers vanish.
 */
using System.Linq;
using System.Drawing;
using GXPEngine;

class LevelShowcase : EasyDraw
{
    Font geizer;

    public LevelShowcase() : base(800, 600)
    {
        geizer = Utils.LoadFont("Geizer.otf", 30);
    }

    public void SetLevel(int level)
    {
        TextFont(geizer);
        ClearTransparent();
        TextAlign(CenterMode.Max, CenterMode.Min);
        Text("Level: " + level, 0, 0);
    }
}
