/*
 * Fast, one-hit enemy created by EnemySpawner. Each frame it steps toward the planet, or, while
 * any BlackHole exists, drifts toward the hole at half speed instead. It then animates and applies
 * damage from everything it overlaps. On death it adds 50 to the player's score and removes itself
 * from the spawner's type-1 list, which is what lets the wave end.
 */
using GXPEngine;

public class EnemyType1 : AnimationSprite
{
    private Planet planet;
    private EnemySpawner mySpawner;
    private Player player;

    private float enemySpeedX = 1.5f;
    private float enemySpeedY = 1.5f;
    private float enemyHealth = 1;

    private HUD hud = null;
    BlackHole blackHole = null;

    public EnemyType1(EnemySpawner spawner) : base("enemy_fast.png", 6, 1, -1, false, true)
    {
        // The centered origin keeps rotation about the middle; the trigger collider is what
        // CheckDamage reads through GetCollisions.
        SetOrigin(width / 2, height / 2);
        collider.isTrigger = true;
        _animationDelay = 5;
        mySpawner = spawner;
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
        // Both are looked up every frame, so a black hole that appears or is removed changes the
        // target on the next frame.
        planet = game.FindObjectOfType<Planet>();
        blackHole = game.FindObjectOfType<BlackHole>();

        if (planet != null && blackHole == null)
        {
            float planetx = planet.x;
            float planety = planet.y;

            // Each axis moves a fixed 1.5 px per frame, so diagonal travel is faster than straight
            // travel, and the sprite only ever faces left (270) or right (90).
            if (x > planetx)
            {
                x -= enemySpeedX;
                rotation = 270;
            }
            if (x < planetx)
            {
                x += enemySpeedX;
                rotation = 90;
            }

            if (y > planety)
            {
                y -= enemySpeedY;
            }

            if (y < planety)
            {
                y += enemySpeedY;
            }
        }

        // Takes priority over the planet; the speed halves to 0.75 px per axis.
        if (blackHole != null)
        {
            float holex = blackHole.x;
            float holey = blackHole.y;

            if (x > holex)
            {
                x -= enemySpeedX / 2;
            }
            if (x < holex)
            {
                x += enemySpeedX / 2;
            }

            if (y > holey)
            {
                y -= enemySpeedY / 2;
            }

            if (y < holey)
            {
                y += enemySpeedY / 2;
            }
        }
    }

    private void CheckDamage()
    {
        // Damage applies per overlapping object per frame: a black hole at 0.03 needs 34 frames to
        // drain 1 health, and an explosion kills at once.
        GameObject[] collisions = GetCollisions();
        for (int i = 0; i < collisions.Length; i++)
        {
            //Hitting bullets damages enemies.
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

            // A mine deals no direct damage here; touching it only calls MineExplode.
            if (collisions[i] is SpaceMine)
            {
                ((SpaceMine)collisions[i]).MineExplode();
            }

            if (collisions[i] is Explosion)
            {
                EnemyTakeDamage(2f);
            }

            if (collisions[i] is BlackHole)
            {
                EnemyTakeDamage(0.03f);
            }

            if (collisions[i] is Shield)
            {
                EnemyTakeDamage(1f);
            }
        }
    }

    public void EnemyDestroy()
    {
        player.score += 50;
        mySpawner.enemyType1List.Remove(this);
        // LateDestroy removes the sprite after the current update, so the remaining collision
        // checks in this frame still run.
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
