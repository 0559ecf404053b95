/*
 * The basic shot, with no ammo limit. It flies 8 px per frame along its rotation from the ship's
 * position and removes itself past the screen margin or when an enemy calls DestroyBullet. Unlike
 * the rocket, it leaves no explosion.
 */
using GXPEngine;
using System;

public class StandardBullet : Sprite
{
    float bulletSpeed = 8f;
    Sound bulletSound;

    public StandardBullet(float startX, float startY, float startRotation) : base("bullet.png")
    {
        x = startX;
        y = startY;
        // Same offset as the rocket, so both fly in the same direction for a given ship rotation.
        rotation = startRotation - 89.53539f;
        scale = 1f;
        SetOrigin(0, 10);

        bulletSound = new Sound("SFX/bullet.wav");
        bulletSound.Play(false, 0, 0.3f, 0f);
    }

    public void Update()
    {
        float r = rotation * Mathf.PI / 180;

        float xSpeed = Mathf.Cos(r) * bulletSpeed;
        float ySpeed = Mathf.Sin(r) * bulletSpeed;

        x += xSpeed;
        y += ySpeed;

        // E.g. on the 1920-wide window, the bullet is removed once x exceeds 1920 plus its own
        // width.
        if (x < -width || x > game.width + width || y < -height || y > game.height + height)
        {
            LateDestroy();
            Console.WriteLine("Destroyed bullet for going off screen");
        }
    }
    public void DestroyBullet()
    {
        LateDestroy();
    }
}
