/*
 * A collectible trigger sprite spawned by the power-up manager. When the player touches it, PickUp
 * plays a sound, rolls which weapon it grants, and queues itself for removal. The roll happens at
 * pickup, so every power-up looks identical until it is collected.
 */
using GXPEngine;
using System;
using TiledMapParser;

public class PowerUp : Sprite
{
    Sound pickupSound;

    /// <summary>
    /// Holds 0–3 after PickUp; Player reads it right after calling PickUp.
    /// </summary>
    public int powerNmr;
    public PowerUp(TiledObject obj = null) : base("powerup_pickup.png")
    {
        collider.isTrigger = true;
        pickupSound = new Sound("SFX/powerup.mp3");
        
    }

    public void PickUp()
    {
        pickupSound.Play(false,0,0.3f,0f);
        powerNmr = SelectPowerUp();
        LateDestroy();
    }

    public int SelectPowerUp()
    {

        // The upper bound 4 is excluded, giving 0, 1, 2 or 3 with equal chance.
        powerNmr = Utils.Random(0, 4);
        switch (powerNmr)
        {
            case 0:
                {
                    Console.WriteLine("Is 0, so you got rocket");
                    break;
                }
            case 1:
                {
                    Console.WriteLine("Is 1, so you got space mine");
                    break;
                }
            case 2:
                {
                    Console.WriteLine("Is 2, so you got black hole");
                    break;
                }
            case 3:
                {
                    Console.WriteLine("Is 3, so you got shield");
                    break;
                }
        }
        return powerNmr;
    }

    void Update()
    {
  
    }
}
