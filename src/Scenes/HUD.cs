using GXPEngine;
using System.Drawing;

/// <summary>
/// Screen-space text panels. Each Set method redraws one panel, and nothing refreshes them on its
/// own.
/// </summary>
public class HUD : GameObject{
    EasyDraw planetHP;
    EasyDraw playerHP;
    EasyDraw waveCount;
    EasyDraw enemiesLeft;
    EasyDraw rocketAmmo;
    EasyDraw mineAmmo;
    EasyDraw holeAmmo;
    EasyDraw shieldAmmo;
    EasyDraw gameScore;


    private Font gameFont;
    private Font scoreFont;

    /// <summary>
    /// Passing false gives the HUD no collider.
    /// </summary>
    public HUD() : base(false)
    {
        //load my font
        gameFont = Utils.LoadFont("PixeloidSans.ttf", 20, FontStyle.Regular);
        // The score uses the bold face at a larger size than the other panels.
        scoreFont = Utils.LoadFont("PixeloidSans-Bold.ttf", 30, FontStyle.Regular);

        #region Player
        //create canvas with the width and height
        playerHP = new EasyDraw(250, 60, true);
        //set text options
        playerHP.TextFont(gameFont);
        // Text starts at the canvas's left edge and is centered vertically in its 60 px height.
        playerHP.TextAlign(CenterMode.Min, CenterMode.Center);
        // Fill sets the color used by later Text calls on this canvas.
        playerHP.Fill(Color.Red, 255);
        //write initial text
        playerHP.Text("Player health: 10", false);
        //set the position
        playerHP.SetXY(950, 0);
        
        //add to display list as a child of this GameObject
        AddChild(playerHP);
        #endregion


        #region Planet
        //create canvas with the width and height
        planetHP = new EasyDraw(300, 60, true);
        //set text options
        planetHP.TextFont(gameFont);
        // Top-row panels sit at y 0, with left edges at 10, 300, 950 and 1250.
        planetHP.TextAlign(CenterMode.Min, CenterMode.Center);
        planetHP.Fill(Color.Red, 255);

        //write initial text

        planetHP.Text("Planet health: 100", false);

        //set the position
        planetHP.SetXY(1250, 0);

        //add to display list as a child of this GameObject
        AddChild(planetHP);
        #endregion


        #region Wave
        //create canvas with the width and height
        waveCount = new EasyDraw(300, 60, true);
        //set text options
        waveCount.TextFont(gameFont);
        waveCount.TextAlign(CenterMode.Min, CenterMode.Center);
        waveCount.Fill(Color.Red, 255);
        //write initial text
        waveCount.Text("Wave: 1", false);
        //set the position
        waveCount.SetXY(300, 0);
        
        //add to display list as a child of this GameObject
        AddChild(waveCount);
        #endregion


        #region Enemies
        //create canvas with the width and height
        enemiesLeft = new EasyDraw(250, 60, true);
        //set text options
        enemiesLeft.TextFont(gameFont);
        enemiesLeft.TextAlign(CenterMode.Min, CenterMode.Center);
        enemiesLeft.Fill(Color.Red, 255);
        //write initial text
        enemiesLeft.Text("Enemies left: 0", false);
        //set the position
        enemiesLeft.SetXY(10, 0);
        
        //add to display list as a child of this GameObject
        AddChild(enemiesLeft);
        #endregion


        #region Ammo
        //create canvas with the width and height
        rocketAmmo = new EasyDraw(400, 60, true);
        //set text options
        rocketAmmo.TextFont(gameFont);
        // The ammo row sits at game.height - 275 (589 on an 864 px screen), so the game must exist
        // when the HUD is built.
        rocketAmmo.TextAlign(CenterMode.Min, CenterMode.Center);
        rocketAmmo.Fill(Color.Red, 255);
        //write initial text
        rocketAmmo.Text("Rocket Ammo: 0", false);
        //set the position
        rocketAmmo.SetXY(10, game.height-275);

        //add to display list as a child of this GameObject
        AddChild(rocketAmmo);


        //create canvas with the width and height
        mineAmmo = new EasyDraw(400, 60, true);
        //set text options
        mineAmmo.TextFont(gameFont);
        mineAmmo.TextAlign(CenterMode.Min, CenterMode.Center);
        mineAmmo.Fill(Color.Red, 255);
        //write initial text
        mineAmmo.Text("Space Mine Ammo: 0", false);
        //set the position
        mineAmmo.SetXY(350, game.height - 275);

        //add to display list as a child of this GameObject
        AddChild(mineAmmo);


        //create canvas with the width and height
        holeAmmo = new EasyDraw(400, 60, true);
        //set text options
        holeAmmo.TextFont(gameFont);
        holeAmmo.TextAlign(CenterMode.Min, CenterMode.Center);
        holeAmmo.Fill(Color.Red, 255);
        //write initial text
        holeAmmo.Text("Black Hole Ammo: 0", false);
        //set the position
        holeAmmo.SetXY(900, game.height - 275);

        //add to display list as a child of this GameObject
        AddChild(holeAmmo);


        //create canvas with the width and height
        shieldAmmo = new EasyDraw(400, 60, true);
        //set text options
        shieldAmmo.TextFont(gameFont);
        shieldAmmo.TextAlign(CenterMode.Min, CenterMode.Center);
        shieldAmmo.Fill(Color.Red, 255);
        //write initial text
        shieldAmmo.Text("Shield Ammo: 0", false);
        //set the position
        shieldAmmo.SetXY(1250, game.height - 275);

        //add to display list as a child of this GameObject
        AddChild(shieldAmmo);
        #endregion


        #region Total Score
        // create canvas with the width and height
        gameScore = new EasyDraw(400, 60, true);
        // set text options
        gameScore.TextFont(scoreFont);
        gameScore.TextAlign(CenterMode.Min, CenterMode.Center);
        // The score sits below the top row at y 60, in a lighter color.
        gameScore.Fill(Color.AntiqueWhite, 255);
        // write initial text
        gameScore.Text("Score: 0", false);
        // set the position
        gameScore.SetXY(650, 60);

        //add to display list as a child of this GameObject
        AddChild(gameScore);
        #endregion

    }


    /// <summary>
    /// Passing true clears the canvas before drawing, otherwise new text would overlap the old. The
    /// default 10 matches the initial label.
    /// </summary>
    public void SetPlayerHealth(int _playerHealth = 10)
    {
        playerHP.Text(string.Format("Player health: {0}", _playerHealth), true);
    }


    /// <summary>
    /// The default 100 matches the initial label.
    /// </summary>
    public void SetPlanetHealth(int _planetHealth = 100)
    {
        planetHP.Text(string.Format("Planet health: {0}", _planetHealth), true);
    }


    /// <summary>
    /// EnemySpawner passes the wave number after incrementing it.
    /// </summary>
    public void SetWaveCount(int _waveCount = 0)
    {
        waveCount.Text(string.Format("Wave: {0}", _waveCount), true);
    }


    /// <summary>
    /// EnemySpawner calls this every frame with the total of its three lists.
    /// </summary>
    public void SetEnemiesLeft(int _enemiesLeft)
    {
        enemiesLeft.Text(string.Format("Enemies left: {0}", _enemiesLeft), true);
    }


    /// <summary>
    /// The ammo setters all default to 0, matching the initial labels.
    /// </summary>
    public void SetAmmoRocket(int _ammoRocket = 0)
    {
        rocketAmmo.Text(string.Format("Rocket Ammo: {0}", _ammoRocket), true);
    }


    public void SetAmmoMine(int _ammoMine = 0)
    {
        mineAmmo.Text(string.Format("Space Mine Ammo: {0}", _ammoMine), true);
    }


    public void SetAmmoHole(int _ammoHole = 0)
    {
        holeAmmo.Text(string.Format("Black Hole Ammo: {0}", _ammoHole), true);
    }


    public void SetAmmoShield(int _ammoShield = 0)
    {
        shieldAmmo.Text(string.Format("Shield Ammo: {0}", _ammoShield), true);
    }


    public void SetScore(int _scoreAmmount = 0)
    {
        gameScore.Text(string.Format("Score: {0}", _scoreAmmount), true);
    }
}
