/*
 * The planet the enemies head for. Each frame it destroys every enemy touching it, loses 5 health
 * per enemy, shows a damage frame for half a second, and reports its health to the HUD. Its sheet
 * holds three two-frame pairs, and the pair is chosen every frame from MyGame.levelNmr (4, 5 or
 * 6). At zero health it removes itself and asks MyGame to load the game-over screen.
 */
using GXPEngine;

public class Planet : AnimationSprite
{
    Sound planetDamageSound;
    /// <summary>
    /// Losing 5 per hit, the 20th enemy to reach the planet ends the game.
    /// </summary>
    public int planetHealth = 100;

    HUD hud = null;
    MyGame myGame = null;

    bool hasTakenDamage = false;
    /// <summary>
    /// The damage frame stays until 500 units of accumulated Time.deltaTime have passed.
    /// </summary>
    float timeDamage = 500;
    float timePassed = 0;

    public Planet(TiledMapParser.TiledObject obj = null) : base("planets.png", 6, 1)
    {      
        collider.isTrigger = false;
        scale = 1f;

        planetDamageSound = new Sound("SFX/take_damage.wav");
    }


    /// <summary>
    /// Chooses the frame pair, e.g. level_2 (levelNmr 5) uses frames 2 and 3; any other level
    /// number leaves the cycle unchanged.
    /// </summary>
    void SetPlanetStartSprite()
    {
        switch (myGame.levelNmr)
        {
            case 4:
                {
                    SetCycle(0,2);
                    break;
                }

            case 5:
                {
                    SetCycle(2,2);
                    break;
                }

            case 6:
                {
                    SetCycle(4,2);
                    break;
                }
        }
    }

    public void PlanetCheckCollision()
    {
        GameObject[] collisions = GetCollisions();

        for (int i = 0; i < collisions.Length; i++)
        {
            // Every enemy type is handled the same way: hit sound, the enemy's own EnemyDestroy, 5
            // damage, and a step to the damage frame.
            if (collisions[i] is EnemyType1)
            {
                planetDamageSound.Play(false, 0, 1f, 0f);
                ((EnemyType1)collisions[i]).EnemyDestroy();
                PlanetTakeDamage();
                // Steps to the second frame of the pair; hasTakenDamage starts the timer in Update
                // that steps back.
                currentFrame += 1;
                hasTakenDamage = true;
                
            }

            if (collisions[i] is EnemyType2)
            {
                planetDamageSound.Play(false, 0, 1f, 0f);
                ((EnemyType2)collisions[i]).EnemyDestroy();
                PlanetTakeDamage();
                currentFrame += 1;
                hasTakenDamage = true;
                
            }

            if (collisions[i] is EnemyTypeMothership)
            {
                planetDamageSound.Play(false, 0, 1f, 0f);
                ((EnemyTypeMothership)collisions[i]).EnemyDestroy();
                PlanetTakeDamage();
                currentFrame += 1;
                hasTakenDamage = true;
             
            }

            if (collisions[i] is EnemyTypeMothershipMinion1)
            {
                planetDamageSound.Play(false, 0, 1f, 0f);
                ((EnemyTypeMothershipMinion1)collisions[i]).EnemyDestroy();
                PlanetTakeDamage();
                currentFrame += 1;
                hasTakenDamage = true;
              
            }

            if (collisions[i] is EnemyTypeMothershipMinion2)
            {
                planetDamageSound.Play(false, 0, 1f, 0f);
                ((EnemyTypeMothershipMinion2)collisions[i]).EnemyDestroy();
                PlanetTakeDamage();
                currentFrame += 1;
                hasTakenDamage = true;
              
            }
        }
    }

    void PlanetChangeFrame()
    {
        
    }


    void PlanetTakeDamage()
    {
        // A fixed 5 per hit, whatever the enemy type.
        planetHealth -= 5;
        if (planetHealth <= 0)
        {
            LateDestroy();
            // game is the running MyGame, so the cast gives access to LoadLevel.
            if (myGame == null) myGame = (MyGame)game;
            

            // LoadLevel queues every child of the game, this planet included, and builds the
            // game-over screen.
            myGame.LoadLevel("Levels/game_over.tmx");


        }
        hud.SetPlanetHealth(planetHealth);
    }

    void Update()
    {
        PlanetCheckCollision();
        // Cached before SetPlanetStartSprite, which reads levelNmr through it.
        if (myGame == null) myGame = (MyGame)game;
        SetPlanetStartSprite();
       
        if (hud == null) hud = game.FindObjectOfType<HUD>();

        if (hasTakenDamage)
        {
            timePassed += Time.deltaTime;
            // E.g. with 16 ms frames, 32 frames (512) pass the 500 threshold and the frame steps
            // back by one.
            if (timePassed > timeDamage)
            {
                hasTakenDamage = false;
                currentFrame -= 1;
                timePassed = 0;
            }
        }
    }
}
