/*
 * Spawns a scaled-up animated trigger at the player's old position, plays a sound once, and
 * removes itself after five seconds of accumulated game time. While it exists, enemies drift
 * toward it and take damage while overlapping it.
 */
using GXPEngine;

public class BlackHole : AnimationSprite
{
    Player player;
    /// <summary>
    /// Lifetime compared against the running sum of Time.deltaTime.
    /// </summary>
    float timeAlive = 5000;
    float elapsedTime = 0;
    Sound holeSound;
    SoundChannel channel;
    public BlackHole(float oldPlayerX, float oldPlayerY, Player pPlayer) : base("blackhole.png", 7, 1)
    {
        collider.isTrigger = true;
        x = oldPlayerX;
        y = oldPlayerY;
        player = pPlayer;
        SetOrigin(width / 2, height / 2);
        _animationDelay = 5;

        scale = 5f;

        holeSound = new Sound("SFX/blackhole.wav");
        channel = holeSound.Play(false,0,0.5f,0f);
    }

    void HoleTimeAlive()
    {
        elapsedTime += Time.deltaTime;
        if (elapsedTime > timeAlive)
        {
            elapsedTime = 0;
            LateDestroy();
            // Shoot only places a black hole while activeBlackHole is 0, so resetting it here lets
            // the player place another.
            player.activeBlackHole = 0;
        }
    }

    void Update()
    {
        Animate();
        HoleTimeAlive();
    }
}
