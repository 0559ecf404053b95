/*
 * Runs the game: it opens a 1920×1080 window, loads the menu screen and starts three music tracks
 * together, after which Update only pauses and unpauses their channels according to levelNmr.
 * LoadLevel is the only switch between screens: it queues every current child for destruction,
 * then adds the objects the named screen needs and records its number. Menu screens (1–3) and game
 * over (7) get a Level and MenuControls. Play levels (4–6) get a PowerUpManager, a Level and a
 * HUD.
 */
using GXPEngine; // GXPEngine contains the engine
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;

// Game needs to be inherited from the Game class
public class MyGame : Game
{
    /// <summary>
    /// Read by MusicPlayer and by Planet to choose its sprite pair; it stays 0 only until the first
    /// LoadLevel.
    /// </summary>
    public int levelNmr = 0;

    Sound bgm;
    Sound gameOverMusic;
    Sound levelBGM;
    SoundChannel channelBGM;
    SoundChannel channelEnd;
    SoundChannel channelLevel;

    string startLevel = "Levels/menu_screen.tmx";
    public MyGame() : base (1920, 1080, true, false, 0, 0, true)
	{
        LoadLevel(startLevel);

        bgm = new Sound("SFX/bgm.mp3", true, true);
        gameOverMusic = new Sound("SFX/gom.mp3", true);
        levelBGM = new Sound("SFX/bgm.mp3", true);
        // Until the first Update all three tracks are audible; from then on MusicPlayer leaves one
        // channel unpaused for each level number from 1 to 7.
        channelBGM = bgm.Play(false,0,0.3f,0f);
        channelEnd = gameOverMusic.Play(false,0,0.7f,0f);
        channelLevel = levelBGM.Play(false, 0, 0.1f, 0f);
    }

    void Update()
    {
        MusicPlayer();
    }

    static void Main()
    {
        new MyGame().Start();
    }

    void MusicPlayer()
    {
        // levelBGM uses the same file as bgm but plays at 0.1 volume instead of 0.3, for play
        // levels 4–6.
        if (levelNmr == 1 || levelNmr == 2 || levelNmr == 3)
        {
            channelEnd.IsPaused = true;
            channelLevel.IsPaused = true;
            channelBGM.IsPaused = false;
        }

        if (levelNmr == 4 || levelNmr == 5 || levelNmr == 6)
        {
            channelBGM.IsPaused = true;
            channelEnd.IsPaused = true;
            channelLevel.IsPaused = false;
        }

        if (levelNmr == 7)
        {
            channelBGM.IsPaused = true;
            channelLevel.IsPaused = true;
            channelEnd.IsPaused = false;
        }

    }

    void DestroyAll()
    {
        List<GameObject> toDestroy = GetChildren();
        foreach(GameObject go in toDestroy)
        {
            // LateDestroy defers removal, so the old screen's objects are still present while the
            // new screen's objects are added in the same call.
            go.LateDestroy();
        }
    }

    public void LoadLevel(string filename)
    {
        // Clearing first means a call from a dying planet or player tears down the whole current
        // level, including the caller.
        DestroyAll();
        
        // Names are compared exactly; an unknown filename leaves the game empty and levelNmr
        // unchanged.
        if (filename == "Levels/menu_screen.tmx")
        {   
            AddChild(new Level(filename));
            AddChild(new MenuControls(this));
            levelNmr = 1;
        }

        if (filename == "Levels/planet_menu_screen.tmx")
        {
            
            AddChild(new Level(filename));
            AddChild(new MenuControls(this));
            levelNmr = 2;
        }

        if (filename == "Levels/score_screen.tmx")
        {
            AddChild(new Level(filename));
            AddChild(new MenuControls(this));
            levelNmr = 3;
        }

        if (filename == "Levels/level_1.tmx")
        {
            // Only play levels get a PowerUpManager and a HUD; other objects find the HUD through
            // FindObjectOfType.
            AddChild(new PowerUpManager());
            AddChild(new Level(filename));
            AddChild(new HUD());
            levelNmr = 4;
 

        }

        if (filename == "Levels/level_2.tmx")
        {
            AddChild(new PowerUpManager());
            AddChild(new Level(filename));
            AddChild(new HUD());
            levelNmr = 5;


        }

        if (filename == "Levels/level_3.tmx")
        {
            AddChild(new PowerUpManager());
            AddChild(new Level(filename));
            AddChild(new HUD());
            levelNmr = 6;

 
        }
        if (filename == "Levels/game_over.tmx")
        {
            AddChild(new Level(filename));
            AddChild(new MenuControls(this));
            levelNmr = 7;
        }
    }
}
