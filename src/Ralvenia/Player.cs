/*
 * The ship the player controls. W and S move it along its own axis, A and D rotate it, and F, G, H
 * and J launch a bullet, rocket, mine or black hole into the ship's parent. K attaches a shield to
 * the ship itself. Touching a power-up adds one charge of a randomly rolled weapon, and every ammo
 * change is pushed to the HUD. Touching an enemy destroys that enemy and costs 1 health, and at
 * zero health the game-over screen is loaded.
 */
using GXPEngine;
using System;
using TiledMapParser;

public class Player : AnimationSprite
{
    HUD hud;
    MyGame myGame;
    Sound gameOverSound;
    Sound playerDamageSound;

    /// <summary>
    /// Enemy contact costs 1 per enemy, so the tenth contact triggers game over.
    /// </summary>
    int playerHealth = 10;
    int spaceMineCount = 0;
    int rocketCount = 0;
    int blackHoleCount = 0;
    int shieldCount = 0;
    /// <summary>
    /// Set to 1 when a black hole is placed and back to 0 by that BlackHole when its time runs out;
    /// while it is nonzero, J does nothing.
    /// </summary>
    public int activeBlackHole = 0;
    /// <summary>
    /// Set to 1 when a shield is raised and cleared by the Shield when its health runs out; while
    /// it is nonzero, K does nothing.
    /// </summary>
    public int activeShield = 0;
    /// <summary>
    /// Raised by the minions' EnemyDestroy and written to the HUD every frame.
    /// </summary>
    public int score = 0;

    /// <summary>
    /// Pixels per frame for W/S and degrees per frame for A/D.
    /// </summary>
    int moveSpeed = 5;
    int rotationSpeed = 3;


    public Player(TiledObject obj = null) : base("player_spaceship.png", 4, 1)
    {
        _animationDelay = 5;
        SetOrigin(width / 2, height / 2);

        gameOverSound = new Sound("SFX/game_over.wav");
        playerDamageSound = new Sound("SFX/take_damage.wav");
    }


    void Update()
    {
        PlayerMove();
        Animate();
        PlayerCheckCollision();
        Shoot();
        // The HUD is looked up until it is found, and it is used right after this line, so a play
        // level must contain a HUD.
        if (hud == null) hud = game.FindObjectOfType<HUD>();
        hud.SetScore(score);
    }



    void PlayerMove()
    {
        // Move is applied in the sprite's rotated frame, so W and S travel along the ship's local
        // y axis rather than straight up or down the screen.
        if (Input.GetKey(Key.W))
        {
            Move(0, -moveSpeed);
        }
        if (Input.GetKey(Key.S))
        {
            Move(0, moveSpeed);
        }
        if (Input.GetKey(Key.A))
        {
            Turn(-rotationSpeed);
        }
        if (Input.GetKey(Key.D))
        {
            Turn(rotationSpeed);
        }
    }

    void Shoot()
    {
        // GetKeyDown fires once per press, so holding F still fires one bullet.
        if (Input.GetKeyDown(Key.F))
        {
            StandardBullet bullet = new StandardBullet(x, y, rotation);
            // Projectiles go to the parent, not the ship, so later turning or moving of the ship
            // does not carry them along.
            parent.AddChild(bullet);
        }
        if (Input.GetKeyDown(Key.G) && rocketCount > 0)
        {
            Rocket rocket = new Rocket(x, y, rotation);
            parent.AddChild(rocket);
            rocketCount--;
            hud.SetAmmoRocket(rocketCount);
        }
        if (Input.GetKeyDown(Key.H) && spaceMineCount > 0)
        {
            SpaceMine spaceMine = new SpaceMine(x, y);
            parent.AddChild(spaceMine);
            spaceMineCount--;
            hud.SetAmmoMine(spaceMineCount);
        }
        // Requires a charge and no black hole currently active.
        if (Input.GetKeyDown(Key.J) && blackHoleCount > 0 && activeBlackHole == 0)
        {
            BlackHole blackhole = new BlackHole(x, y, this);
            parent.AddChild(blackhole);       
            blackHoleCount--;
            hud.SetAmmoHole(blackHoleCount);
            activeBlackHole += 1;           
        }
        if (Input.GetKeyDown(Key.K) && shieldCount > 0 && activeShield == 0)
        {
            Shield shield = new Shield(this);
            // As a child of the ship, the shield follows and rotates with it.
            AddChild(shield);
            shieldCount--;
            hud.SetAmmoShield(shieldCount);
            activeShield += 1;
        }

        if (Input.GetKeyDown(Key.P))
        {
        }
    }

    /// <summary>
    /// Each Get method adds one charge and refreshes its HUD counter; they are called only from
    /// PlayerCheckCollision.
    /// </summary>
    void GetRocket()
    {
        rocketCount++;
        hud.SetAmmoRocket(rocketCount);
    }

    void GetSpaceMine()
    {
        spaceMineCount++;
        hud.SetAmmoMine(spaceMineCount);
    }

    void GetBlackHole()
    {
        blackHoleCount++;
        hud.SetAmmoHole(blackHoleCount);
    }

    void GetShield()
    {
        shieldCount++;
        hud.SetAmmoShield(shieldCount);
    }

    void PlayerTakeDamage(int damageAmmount)
    {

        playerDamageSound.Play(false, 0, 0.7f, 0f);
        playerHealth -= damageAmmount;
        hud.SetPlayerHealth(playerHealth);

        if (playerHealth <= 0)
        {
            gameOverSound.Play(false, 0, 1f, 0f);
            if (myGame == null) myGame = (MyGame)game;

            // LoadLevel destroys the current level, this player included.
            myGame.LoadLevel("Levels/game_over.tmx");
        }
    }
    void PlayerCheckCollision()
    {
        GameObject[] collisions = GetCollisions();

        for (int i = 0; i < collisions.Length; i++)
        {
            if (collisions[i] is PowerUp)
            {
                Console.WriteLine("Picked up a powerup!");
                ((PowerUp)collisions[i]).PickUp();
                switch (((PowerUp)collisions[i]).powerNmr)
                {
                    case 0:
                        {
                            GetRocket();
                            break;
                        }
                    case 1:
                        {
                            GetSpaceMine();
                            break;
                        }

                    case 2:
                        {
                            GetBlackHole();
                            break;
                        }
                    case 3:
                        {
                            GetShield();
                            break;
                        }
                }
            }

            // Any enemy type destroys itself on contact and costs exactly 1 health.
            if (collisions[i] is EnemyType1)
            {
                ((EnemyType1)collisions[i]).EnemyDestroy();
                PlayerTakeDamage(1);
                Console.WriteLine("You've hit an enemy!");
            }

            if (collisions[i] is EnemyType2)
            {
                ((EnemyType2)collisions[i]).EnemyDestroy();
                PlayerTakeDamage(1);
                Console.WriteLine("You've hit an enemy!");
            }

            if (collisions[i] is EnemyTypeMothership)
            {
                ((EnemyTypeMothership)collisions[i]).EnemyDestroy();
                PlayerTakeDamage(1);
                Console.WriteLine("You've hit an enemy!");
            }

            if (collisions[i] is EnemyTypeMothershipMinion1)
            {
                ((EnemyTypeMothershipMinion1)collisions[i]).EnemyDestroy();
                PlayerTakeDamage(1);
                Console.WriteLine("You've hit an enemy!");
            }

            if (collisions[i] is EnemyTypeMothershipMinion2)
            {
                ((EnemyTypeMothershipMinion2)collisions[i]).EnemyDestroy();
                PlayerTakeDamage(1);
                Console.WriteLine("You've hit an enemy!");
            }
        }
    }
}
