/*
 * Heavy enemy that EnemySpawner produces from wave 11 on. It tracks the planet only horizontally
 * at 0.5 px per frame and keeps itself inside a band 50 px from the top and bottom; black holes do
 * not affect its movement. Every 3 s it releases a random minion at its position. Minions are
 * added to the game but not to any spawner list, so they count neither toward enemies left nor
 * toward clearing the wave. Killing it gives 1000 points.
 */
using System;
using GXPEngine;

public class EnemyTypeMothership : AnimationSprite
{
    private Planet planet;
    private EnemySpawner mySpawner;
    private Player player;

    private float enemySpeedX = 0.5f;
    private float enemySpeedY = 0.5f;
    /// <summary>
    /// 10 health means ten bullet or rocket hits, five frames in an explosion, or 334 frames in a
    /// black hole.
    /// </summary>
    private float enemyHealth = 10;

    private HUD hud = null;

    private int randomEnemy = 0;

    /// <summary>
    /// Milliseconds between minion spawns, compared against the accumulated Time.deltaTime.
    /// </summary>
    private float enemySpawnInterval = 3000;
    private float elapsedTime = 0;

    public EnemyTypeMothership(EnemySpawner spawner) : base("motherenemyship.png", 6, 1, -1, false, true)
    {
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

        elapsedTime += Time.deltaTime;

        // The timer resets to 0 after a spawn, so any time past 3000 ms is dropped rather than
        // carried over.
        if (elapsedTime > enemySpawnInterval)
        {
            ChooseRandomMinion();
            elapsedTime = 0;
        }
    }

    void EnemyMove()
    {
        planet = game.FindObjectOfType<Planet>();

        if (planet != null)
        {
            float planetx = planet.x;

            if (x > planetx)
            {
                x -= enemySpeedX;
            }
            if (x < planetx)
            {
                x += enemySpeedX;
            }

            // There is no vertical tracking: y only moves back inward while it is outside 50 to
            // game.height - 50. Spawned at y = -20 or 864 on an 864-high screen, it needs 140 or
            // 100 frames to enter that band.
            if (y > game.height - 50)
            {
                y -= enemySpeedY;
            }

            if (y < 50)
            {
                y += enemySpeedY;
            }
        }
    }

    private void CheckDamage()
    {
        GameObject[] collisions = GetCollisions();
        for (int i = 0; i < collisions.Length; i++)
        {
            if (collisions[i] is StandardBullet)
            {
                ((StandardBullet)collisions[i]).DestroyBullet();
                EnemyTakeDamage(1);
            }

            //Hitting rockets damages enemies.
            if (collisions[i] is Rocket)
            {
                ((Rocket)collisions[i]).DestroyRocket();
                EnemyTakeDamage(1);
            }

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
        player.score += 1000;
        // Removing itself from the mothership list is what allows the wave to end once it dies.
        mySpawner.enemyTypeMothershipList.Remove(this);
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


    private void SpawnMinion1()
    {
        // Minions receive this mothership in their constructor and start at its current position.
        EnemyTypeMothershipMinion1 enemy = new EnemyTypeMothershipMinion1(this);
        enemy.SetXY(x, y);
        game.AddChild(enemy);
    }

    private void SpawnMinion2()
    {
        EnemyTypeMothershipMinion2 enemy = new EnemyTypeMothershipMinion2(this);
        enemy.SetXY(x, y);
        game.AddChild(enemy);
    }

    private void ChooseRandomMinion()
    {
        // Even cases give a type-1 minion and odd cases a type-2 minion.
        randomEnemy = Utils.Random(0, 9);
        switch (randomEnemy)
        {
            case 0:
                SpawnMinion1();
                break;
            case 1:
                SpawnMinion2();
                break;
            case 2:
                SpawnMinion1();
                break;
            case 3:
                SpawnMinion2();
                break;
            case 4:
                SpawnMinion1();
                break;
            case 5:
                SpawnMinion2();
                break;
            case 6:
                SpawnMinion1();
                break;
            case 7:
                SpawnMinion2();
                break;
            case 8:
                SpawnMinion1();
                break;
            case 9:
                SpawnMinion2();
                break;
            default:
                break;
        }
    }
}
