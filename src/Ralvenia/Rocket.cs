/*
 * A projectile fired by the player. Each frame it moves 8 px along its rotation, and it removes
 * itself once it passes the screen margin. When an enemy calls DestroyRocket, it leaves an
 * Explosion at its position, which does area damage.
 */
using GXPEngine;
using System;

public class Rocket : Sprite
{
    float rocketSpeed = 8f;
    Sound rocketSound;

    public Rocket(float startX, float startY, float startRotation) : base("rocket.png")
    {
        x = startX;
        y = startY;
        // Fixed offset between the ship's rotation and the direction Update moves in; changing it
        // changes the flight direction relative to the ship.
        rotation = startRotation - 89.53539f;
        scale = 1f;
        SetOrigin(0, 10);

        rocketSound = new Sound("SFX/rpg.wav");
        rocketSound.Play(false,0,0.3f,0f);
    }

    void Update()
    {
        // Degrees to radians; e.g. rotation 0 moves (8, 0) per frame and rotation 90 moves (0, 8),
        // down the screen since y grows downward.
        float r = rotation * Mathf.PI / 180;

        float xSpeed = Mathf.Cos(r) * rocketSpeed;
        float ySpeed = Mathf.Sin(r) * rocketSpeed;

        x += xSpeed;
        y += ySpeed;

        // Allows one sprite width or height of margin past each screen edge before removal.
        if (x < -width || x > game.width + width || y < -height || y > game.height + height)
        {
            LateDestroy();
            Console.WriteLine("Destroyed rocket for going off screen");
        }


    }

    public void MakeExplosion()
    {
        Explosion explosion = new Explosion(x, y);
        // Added to the rocket's parent, so the explosion stays after the rocket is removed.
        parent.AddChild(explosion);
    }

    public void DestroyRocket()
    {
        MakeExplosion();
        LateDestroy();
    }

}
