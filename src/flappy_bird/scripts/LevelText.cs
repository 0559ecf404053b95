/*
 * Overlay canvas that shows one message at a time in the Geizer font: win, lose, goal, start,
 * finish or blank. Each method clears the canvas before drawing, so messages never stack on top of
 * each other.
 */
using System.Linq;
using System.Drawing;
using GXPEngine;

class LevelText : EasyDraw
{
    Font geizer;
    public bool win = false;
    public bool lose = false;

    public LevelText() : base(800, 600)
    {
        geizer = Utils.LoadFont("Geizer.otf", 35);
    }

    public void winText()
    {
        TextFont(geizer);
        ClearTransparent();
        TextAlign(CenterMode.Center, CenterMode.Center);
        // The leading spaces push the short first line right so it sits roughly over the longer
        // second line when centered.
        Text("                WINNER!\n\nPRESS ENTER FOR NEXT LEVEL", 0, 0);
    }

    public void loseText()
    {
        TextFont(geizer);
        ClearTransparent();
        TextAlign(CenterMode.Center, CenterMode.Center);
        Text("          LOSER!\n\nPRESS R TO RESTART", 0, 0);
    }

    public void yourGoal()
    {
        ClearTransparent();
        // Top-aligned, with the spaces and newlines pushing the goal text down below the draw
        // point.
        TextAlign(CenterMode.Center, CenterMode.Min);
        TextFont(geizer);
        Text("                   \n\n\nReach a score of 10!", 0, 0);
    }

    public void emptyText()
    {
        TextFont(geizer);
        ClearTransparent();
        TextAlign(CenterMode.Center, CenterMode.Center);
        // Draws a single space, which leaves the cleared canvas empty.
        Text(" ", 0, 0);
    }

    public void startingScreen()
    {
        TextFont(geizer);
        ClearTransparent();
        TextAlign(CenterMode.Center, CenterMode.Center);
        Text("PRESS ENTER TO START", 0, 0);
    }

    public void finishText()
    {
        TextFont(geizer);
        ClearTransparent();
        TextAlign(CenterMode.Center, CenterMode.Center);
        Text("PRESS ENTER TO GO BACK TO START", 0, 0);
    }
}
