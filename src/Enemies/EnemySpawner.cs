/*
 * Runs enemy waves from an invisible sprite whose own position is the spawn point. Every second
 * while a wave is still spawning, Update creates a random enemy at the current position, counts it
 * off, then moves the spawner to a random screen corner for the next one. Enemies sit in the three
 * public lists and remove themselves when they die. The combined size of the lists drives both the
 * HUD enemy count and the wave-clear test in WaveIncrement.
 */
using System;
using System.Collections.Generic;
using GXPEngine;
using TiledMapParser;

public class EnemySpawner : Sprite
{
    private HUD hud = null;
    private int randomLocation = 0;
    private int randomEnemy = 0;
    /// <summary>
    /// Milliseconds, like Time.deltaTime; the pause is counted from the wave's last spawn, not from
    /// the last kill.
    /// </summary>
    private float timeBetweenWaves = 10000;
    private float elapsedWaveTime = 0;

    private float enemySpawnInterval = 1000;
    private float elapsedTime = 0;


    /// <summary>
    /// currentCount is the number of spawns left in the current wave; wave 1 spawns 8, and later
    /// waves get their size from NextEnemyCount.
    /// </summary>
    private int baseCount = 8;
    private float currentCount = 8;
    private float prevCount = 8;
    private float countIncrement = 4;
    private bool allEnemiesSpawned = false;


    /// <summary>
    /// Mothership minions are never added to these lists.
    /// </summary>
    public List<EnemyType1> enemyType1List = new List<EnemyType1>();
    public List<EnemyType2> enemyType2List = new List<EnemyType2>();
    public List<EnemyTypeMothership> enemyTypeMothershipList = new List<EnemyTypeMothership>();

    private int currentWave = 1;
    public EnemySpawner(TiledObject obj = null) : base("mars.png", false, false)
    {
        // Hidden at once: nothing is drawn, and the spawner serves only as a moving spawn
        // position.
        visible = false;
    }

    void Update()
    {
        elapsedTime += Time.deltaTime;

        // The enemy spawns before the move, so each enemy appears at the corner picked after the
        // previous spawn, and the first one at the spawner's starting position.
        if (!allEnemiesSpawned && elapsedTime > enemySpawnInterval)
        {
            ChooseRandomEnemy();
            elapsedTime = 0;
            currentCount--;
            ChooseRandomLocation();
        }

        //Check if all enemies are spawned to either spawn the next wave or respawn the enemies when destroyed
        if (currentCount == 0)
        {
            // currentCount stays 0 until NextEnemyCount refills it, so this block runs every frame
            // after the last spawn and keeps the wave timer growing.
            elapsedWaveTime += Time.deltaTime;
            allEnemiesSpawned = true;
            WaveIncrement();
        }

        // The HUD is cached after the first successful lookup; until a HUD exists, the search
        // repeats each frame.
        if (hud == null) hud = game.FindObjectOfType<HUD>();
        hud.SetEnemiesLeft(enemyType1List.Count + enemyType2List.Count + enemyTypeMothershipList.Count );
    }


    private void SpawnEnemyType1()
    {
        EnemyType1 enemy = new EnemyType1(this);
        enemy.SetXY(x, y);
        game.AddChild(enemy);
        enemyType1List.Add(enemy);
    }

    private void SpawnEnemyType2()
    {
        EnemyType2 enemy = new EnemyType2(this);
        enemy.SetXY(x, y);
        game.AddChild(enemy);
        enemyType2List.Add(enemy);
    }

    private void SpawnEnemyTypeMothership()
    {
        EnemyTypeMothership enemy = new EnemyTypeMothership(this);
        enemy.SetXY(x, y);
        game.AddChild(enemy);
        enemyTypeMothershipList.Add(enemy);
    }

    private void ChooseRandomEnemy()
    {
        // Even cases give type 1 and odd cases give type 2, except case 7, which gives a
        // mothership from wave 11 on.
        randomEnemy = Utils.Random(0, 9);
        switch (randomEnemy)
        {
            case 0:
                SpawnEnemyType1();
                break;
            case 1:
                SpawnEnemyType2();
                break;
            case 2:
                SpawnEnemyType1();
                break;
            case 3:
                SpawnEnemyType2();
                break;
            case 4:
                SpawnEnemyType1();
                break;
            case 5:
                SpawnEnemyType2();
                break;
            case 6:
                SpawnEnemyType1();
                break;
            case 7:
                if (currentWave > 10)
                {
                    SpawnEnemyTypeMothership();
                }
                else SpawnEnemyType2();
                break;
            case 8:
                SpawnEnemyType1();
                break;
            case 9:
                SpawnEnemyType2();
                break;
            default:
                break;
        }
    }

    private List<EnemyType1> GetSpawnedEnemiesType1()
    {
        return enemyType1List;
    }


    #region Wave Increment

    void WaveIncrement()
    {
        // The next wave starts only when no tracked enemy is alive, the whole wave has spawned,
        // and 10 s have passed since its final spawn.
        if (enemyType1List.Count == 0 && enemyType2List.Count == 0 && enemyTypeMothershipList.Count == 0 && allEnemiesSpawned && elapsedWaveTime > timeBetweenWaves)
        {
            Console.WriteLine("all enemies detroyed");
            // Called before the increment, so it sizes the next wave from the wave just finished.
            NextEnemyCount();
            currentWave++;
            allEnemiesSpawned = false;
            Console.WriteLine("the currentWave is: " + currentWave);
            elapsedWaveTime = 0;
            hud.SetWaveCount(currentWave);
        }
    }

    void NextEnemyCount()
    {
        // Example: after wave 1, 8 + 1 * 4 = 12 spawns for wave 2; after wave 2, 8 + 2 * 4 = 16.
        prevCount = baseCount + (currentWave * countIncrement);
        prevCount = (float)Math.Round(prevCount);
        currentCount = prevCount;
        Console.WriteLine("next wave spawns: " + currentCount);
    }
    #endregion

    void ChooseRandomLocation()
    {
        // Picks one of four corners at or just outside the 1536x864 screen; any other value falls
        // to default and leaves the position unchanged.
        randomLocation = Utils.Random(0, 4);
        switch (randomLocation)
        {
            // screen is 1536x864 pixels 

            case 0:
                x = -20;
                y = -20;
                break;
            case 1:
                x = 1536;
                y = -20;
                break;
            case 2:
                x = 1536;
                y = 864;
                break;
            case 3:
                x = -20;
                y = 864;
                break;

            default:
                break;
        }
    }
}
