/*
 * An animated fast enemy that steps toward the planet on both axes each frame. While any black
 * hole exists, it steps toward that black hole at half speed instead. After moving it resolves its
 * overlaps: bullets and rockets are consumed and deal 1, a touched mine is set off, an explosion
 * deals 2, a black hole drains 0.03 and a shield deals 1, each applied per frame. At zero health,
 * or when the planet or player calls EnemyDestroy on contact, it adds 50 to the score and removes
 * itself.
 */
using GXPEngine;

public class EnemyTypeMothershipMinion1 : AnimationSprite
{
    Planet planet;
    EnemyTypeMothership myMothership;
    Player player;

    /// <summary>
    /// Step in pixels per frame on each axis; moving diagonally covers about 2.12 px a frame (1.5 ×
    /// √2).
    /// </summary>
    float enemySpeedX = 1.5f;
    float enemySpeedY = 1.5f;
    /// <summary>
    /// One bullet, rocket or shield hit is enough, while a black hole alone needs about 34 frames
    /// of overlap (34 × 0.03 = 1.02).
    /// </summary>
    float enemyHealth = 1f;
    HUD hud = null;

    BlackHole blackHole = null;

    public EnemyTypeMothershipMinion1(EnemyTypeMothership mothership) : base("enemy_fast.png", 6, 1)
    {
        SetOrigin(width / 2, height / 2);
        collider.isTrigger = true;
        _animationDelay = 5;
        myMothership = mothership;
        // Looked up once at creation, so a Player must already exist for EnemyDestroy to credit
        // the score.
        player = game.FindObjectOfType<Player>();

    }

    void Update()
    {
        EnemyMove();
        Animate();
        CheckDamage();
        if (hud == null) hud = game.FindObjectOfType<HUD>();

    }


    void EnemyMove()
    {
        // Both targets are fetched again every frame, so a black hole placed or expiring takes
        // effect on the next frame.
        planet = game.FindObjectOfType<Planet>();
        blackHole = game.FindObjectOfType<BlackHole>();
        // A black hole takes precedence: while one exists, the planet branch is skipped entirely.
        if (planet != null && blackHole == null)
        {
            float planetX = planet.x;
            float planetY = planet.y;
            // Each axis moves a full step whenever it differs from the target; rotation only
            // switches between 270 and 90, based on the x direction.
            if (x > planetX)
            {
                x = x - enemySpeedX;
                rotation = 270;
            }
            if (x < planetX)
            {
                x = x + enemySpeedX;
                rotation = 90;
            }
            if (y > planetY)
            {
                y = y - enemySpeedY;
            }
            if (y < planetY)
            {
                y = y + enemySpeedY;
            }
        }
        if (blackHole != null)
        {
            float holeX = blackHole.x;
            float holeY = blackHole.y;
            if (x > holeX)
            {
                // Half step toward the black hole, 0.75 px per axis per frame; rotation is left as
                // it was.
                x = x - enemySpeedX / 2;              
            }
            if (x < holeX)
            {
                x = x + enemySpeedX / 2;             
            }
            if (y > holeY)
            {
                y = y - enemySpeedY / 2;      
            }
            if (y < holeY)
            {
                y = y + enemySpeedY / 2;              
            }
        }
    }

    void CheckDamage()
    {
        GameObject[] collisions = GetCollisions();

        for (int i = 0; i < collisions.Length; i++)
        {
            if (collisions[i] is StandardBullet)
            {
                ((StandardBullet)collisions[i]).DestroyBullet();

                EnemyTakeDamage(1);
            }
            if (collisions[i] is Rocket)
            {
                ((Rocket)collisions[i]).DestroyRocket();

                EnemyTakeDamage(1);
            }
            // A mine deals no damage itself; MineExplode spawns an Explosion, which damages
            // enemies that overlap it in later frames.
            if (collisions[i] is SpaceMine)
            {
                ((SpaceMine)collisions[i]).MineExplode();
            }
            // An explosion overlaps for several frames while it animates, and the 2 damage is
            // applied on each of them.
            if (collisions[i] is Explosion)
            {
                EnemyTakeDamage(2);
            }
            if (collisions[i] is BlackHole)
            {
                EnemyTakeDamage(0.03f);
            }
            if (collisions[i] is Shield)
            {
                EnemyTakeDamage(1);
            }
        }
    }

    public void EnemyDestroy()
    {
        // The player writes its score to the HUD every frame, so this shows up without further
        // calls.
        player.score += 50;
        LateDestroy();
    }


    void EnemyTakeDamage(float damageAmmount)
    {
        enemyHealth -= damageAmmount;
        if (enemyHealth <= 0)
        {
            EnemyDestroy();
        }
    }
}
