/*
 * Confetti sprite on an 8x8 sheet that starts invisible (alpha 0) and animates each frame while
 * startSpray is true.
 */
using GXPEngine;

class Confetti : AnimationSprite
{
    public bool startSpray = true;

    public Confetti(int posX, int posY) : base("Confetti.png", 8, 8)
    {
        x = posX;
        y = posY;
        alpha = 0f;
    }

    void Update()
    {
        if (startSpray)
        {
            sprayConfetti();
        }
    }

    public void sprayConfetti()
    {
        // The cycle is applied again on every call, and Animate(1) then moves it on.
        SetCycle(1, 64, 255, true);
        Animate(1);
    }
}
