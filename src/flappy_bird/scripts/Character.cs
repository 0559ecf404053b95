/*
 * The player bird. Each frame it applies gravity once a jump has started, and reads the space key
 * unless MyGame's start menu is showing. A run ends, with respawn set, when the bird hits a
 * non-checkpoint tube or drops near the bottom edge. Checkpoint tubes add to the score on the
 * Score HUD. startMusic has to run before stopMusic, which is called on every crash.
 */
using GXPEngine;

internal class Character : AnimationSprite
{
    float ySpeed = 0f;
    int score = 0;
    Sound flySound;
    Sound pointSound;
    Sound hitSound;
    Sound backgroundMusic;
    SoundChannel musicChannel;
    Score scoreHud;
    public bool respawn = false;
    public bool isFalling = false;
    public bool canJump = true;
    bool canWin = true;
    bool playSound = false;

    /// <summary>
    /// Loads a two-frame sheet (2 columns, 1 row) and resets the HUD to zero; music is not started
    /// here.
    /// </summary>
    public Character(int posX, int posY, Score pScoreHud) : base("flappysheet.png", 2, 1)
    {
        x = posX;
        y = posY;
        scoreHud = pScoreHud;
        scoreHud.SetScore(0);
        flySound = new Sound("fly.wav");
        pointSound = new Sound("point.wav");
        hitSound = new Sound("hit.wav");     
    }

    void Update()
    {
        movement();
        outOfBounds();
    }

    void movement()
    {
        if (isFalling)
        {
            // Gravity adds 1 per frame, so after a jump sets -15 the bird rises for 15 frames
            // before ySpeed reaches 0 and it falls.
            ySpeed += 1;
            y += ySpeed;
        }
        if (canJump && !MyGame.mygame.startMenu)
        {
            if (Input.GetKeyDown(Key.SPACE))
            {
                isFalling = true;
                ySpeed = -15.0f;
                if (isFalling && canJump)
                    flySound.Play();
            }
        }

        // Frame 1 is shown while moving down, frame 0 while rising or standing still.
        if (ySpeed > 0)
            SetFrame(1);
        else
            SetFrame(0);
    }

    void OnCollision(GameObject other)
    {
        Tube tube = other as Tube;
        // Clearing active on first contact stops one tube from counting again while the sprites
        // overlap over several frames.
        if (tube != null && tube.active)
        {
            tube.active = false;
            if (tube.checkPoint == true)
            {
                // canWin stays false after a crash, so checkpoints touched afterwards add nothing.
                if (canWin)
                {
                    pointSound.Play();
                    score++;
                    scoreHud.SetScore(score);
                }
            }
            else
            {
                canWin = false;
                canJump = false;
                respawn = true;
                // playSound lets the hit sound play once, since both the tube crash and the floor
                // crash reach this point.
                if (!playSound)
                {
                    hitSound.Play();
                    playSound = true;
                }
                stopMusic();
            }
        }
    }

    void outOfBounds()
    {
        // Going below game.height - 50 counts as a crash, and clearing isFalling stops gravity so
        // the bird stays there.
        if (y > game.height - 50)
        {
            SetFrame(0);
            isFalling = false;
            canJump = false;
            respawn = true;
            stopMusic();
            if (!playSound)
            {
                hitSound.Play();
                playSound = true;
            }
        }
        else if (y < -50)
            y = -50;
    }

    public void startMusic()
    {
        backgroundMusic = new Sound("backgroundMusic.wav", true);
        musicChannel = backgroundMusic.Play();
    }

    public void stopMusic()
    {
        musicChannel.Stop();
    }
}
