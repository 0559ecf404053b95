/*
 * A mine dropped at the player's position that stays put and does nothing on its own. When an
 * enemy touches it, MineExplode leaves an Explosion at its spot and queues the mine for removal.
 */
using GXPEngine;

public class SpaceMine : Sprite
{
    public SpaceMine(float playerOldX, float playerOldY) : base("spacemine.png")
    {
        collider.isTrigger = true;
        x = playerOldX;
        y = playerOldY;
        SetOrigin(width / 2, height / 2);

        mineSound = new Sound("SFX/mine.wav");
        mineSound.Play(false,0,1f,0f);
    }

    Sound mineSound;

    public void MineExplode()
    {
        MakeExplosion();
        LateDestroy();
    }

    public void MakeExplosion()
    {
        Explosion explosion = new Explosion(x, y);
        // Added to the mine's parent, so the explosion remains after the mine is removed.
        parent.AddChild(explosion);
    }

    void Update()
    {
       
    }
}
