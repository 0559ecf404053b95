/*
 * A shield attached to the player as a child object. While it overlaps enemies, it loses health
 * each frame by enemy type. At zero it pauses its sound, removes itself, and clears the player's
 * activeShield so another can be raised. Enemies separately take 1 damage per frame from
 * overlapping it.
 */
using GXPEngine;

public class Shield : AnimationSprite
{
    Player player;
    Sound shieldSound;
    /// <summary>
    /// E.g. a mothership overlap (5) ends the shield in one frame, while EnemyType1 contact (1)
    /// takes five frames.
    /// </summary>
    int shieldHealth = 5;
    public SoundChannel channel;
    
    public Shield (Player pPlayer) : base("shield.png", 9, 1)
    {
        collider.isTrigger = true;     
        // width/100 is integer division, so the pivot is at x 0 for sprites under 100 px wide.
        SetOrigin(width/100, height / 2);
        Turn(-90);
        player = pPlayer;

        shieldSound = new Sound("SFX/shield.wav");
        // The channel is kept so the sound can be paused when the shield breaks or ShieldTurnOff
        // is called.
        channel = shieldSound.Play(false, 0, 0.3f, 0f);
    }

    void ShieldCheckCollision()
    {
        GameObject[] collisions = GetCollisions();

        for (int i = 0; i < collisions.Length; i++)
        {
            if (collisions[i] is EnemyType1)
            {
                ShieldTakeDamage(1);  
            }

            if (collisions[i] is EnemyType2)
            {
                ShieldTakeDamage(2);
            }

            if (collisions[i] is EnemyTypeMothership)
            {
                ShieldTakeDamage(5);              
            }

            if (collisions[i] is EnemyTypeMothershipMinion1)
            {
                ShieldTakeDamage(1);
            }

            if (collisions[i] is EnemyTypeMothershipMinion2)
            {
                ShieldTakeDamage(2);
            }
        }
    }

    void ShieldTakeDamage(int damageAmmount)
    {
            shieldHealth -= damageAmmount;
            if (shieldHealth <= 0)
            {
                channel.IsPaused = true;
                LateDestroy();
                // Lets Player.Shoot raise a new shield.
                player.activeShield = 0;
            }
    }

    public void ShieldTurnOff()
    {
        channel.IsPaused = true;
    }

    void Update()
    {
        ShieldCheckCollision();
        Animate();

    }
}
