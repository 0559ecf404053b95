/*
 * Red, half-size triangle sprite turned -90 degrees, which MenuControls moves through SetPointerXY
 * to mark the selected menu option.
 */
using GXPEngine;

public class Pointer : Sprite
{
    public Pointer() : base("triangle.png", false, true)
    {
        scale = 0.5f;
        rotation = -90;
        SetColor(255, 0, 0);
    }

    public void SetPointerXY (int _x, int _y)
    {
        SetXY(_x, _y);
    }

    void Update()
    {
    }
}
