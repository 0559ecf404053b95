/*
 * Spawns one power-up every ten seconds of accumulated game time at a random spot. Each one is
 * added to the manager's parent, so it sits in the level alongside the other objects.
 */
using GXPEngine;

public class PowerUpManager : GameObject
{
    float timeBetweenSpawn = 10000;
    float elapsedTime = 0;

    public PowerUpManager() : base(false)
    {

    }

    void SpawnPowerUp()
    {
        elapsedTime += Time.deltaTime;
        if (elapsedTime > timeBetweenSpawn)
        {
            PowerUp powerUp = new PowerUp();
            parent.AddChild(powerUp);
            
            // E.g. on the 1920×1080 window, x ranges over 0–1479 and y over 50–799, keeping 440 px
            // clear on the right and 280 px at the bottom.
            powerUp.SetXY(Utils.Random(0, game.width - 440), Utils.Random(50, game.height - 280));
            elapsedTime = 0;    
        }
    }

    void Update()
    {
        SpawnPowerUp(); 
    }
}
