/*
 * A scaled-up animated damage area spawned where a rocket or mine went off. It plays a sound once,
 * advances its animation every Update, and queues itself for removal on reaching frame 6, the last
 * of its 7 frames. Enemies check for overlap with it themselves.
 */
using GXPEngine;

public class Explosion : AnimationSprite
{
    public Explosion(float rocketOldX, float rocketOldY) : base("explosion.png", 7, 1)
    {
        collider.isTrigger = true;
        x = rocketOldX;
        y = rocketOldY;
        SetOrigin(width / 2, height / 2);
        _animationDelay = 10;

        scale = 5f;

        explosionSound = new Sound("SFX/explosion.wav");
        explosionSound.Play(false,0,0.2f,0f);
    }

    Sound explosionSound;

    void Kaboom()
    {
        Animate();
        // With a delay of 10, frame 6 is reached after about 60 Update calls, and enemies take
        // damage on each of them.
        if (currentFrame == 6)
        {
            LateDestroy();
        }
    }
    void Update()
    {
        Kaboom();
    }
}
