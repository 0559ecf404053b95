/*
 * Either a visible obstacle or, when isTubeCheck is set, an invisible checkpoint square. Its owner
 * calls Move, which shifts it left faster on each call.
 */
using GXPEngine;

class Tube : Sprite
{
    public bool checkPoint;
    float tubeSpeed = 1;
    bool isMoving = true;
    public bool active = true;

    public Tube(int posX, int posY, bool isTubeCheck) : base(isTubeCheck ? "square300.png" : "tube500new.png", false, true)
    {
        x = posX;
        y = posY;
        checkPoint = isTubeCheck;
        alpha = checkPoint ? 0f : 1f;
        active = true;
    }

    public void Move()
    {
        if (isMoving)
        {
            x -= tubeSpeed;
            // Speed grows by 0.002 per call, so after 500 calls it moves 2 pixels per step.
            tubeSpeed += 0.002f;

            if (x < 0)
            {
                // Wraps to game.width + 1200, and active is reset to checkPoint: true for
                // checkpoint squares, false for solid tubes.
                x = game.width + 1200;
                active = checkPoint;
            }
        }
    }
}
