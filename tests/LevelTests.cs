using System;
using System.IO;
using GXPEngine;
using Xunit;

public class LevelTests
{
    /// <summary>
    /// Reads a private ammo field of the player through reflection; unboxing to int throws if that
    /// field is not an int.
    /// </summary>
    static int Ammo(Player player, string count)
    {
        return (int)Play.Field(player, count);
    }

    /// <summary>
    /// Levels 1 to 3 are the planet menu's first, second and third choice; the game numbers them 4
    /// to 6. The level-2 damage test below shows frame 3 as that planet's hit frame, one past its
    /// first frame.
    /// </summary>
    [Theory]
    [InlineData(1, 0)]
    [InlineData(2, 2)]
    [InlineData(3, 4)]
    public void LevelLoadsWithItsPlanetFramesHudAndMusic(int level, int firstFrame)
    {
        MyGame game = Play.StartLevel(level);
        Assert.Equal(level + 3, game.levelNmr);
        Assert.Equal(firstFrame, game.FindObjectOfType<Planet>().currentFrame);
        Assert.NotNull(game.FindObjectOfType<Player>());
        Assert.NotNull(game.FindObjectOfType<EnemySpawner>());
        Assert.NotNull(game.FindObjectOfType<PowerUpManager>());
        Assert.NotNull(game.FindObjectOfType<HUD>());
        game.AssertMusic("channelLevel");
    }

    [Fact]
    public void ShipTurnsAndFliesAlongItsFacing()
    {
        MyGame game = Play.StartLevel(1);
        Player player = game.FindObjectOfType<Player>();
        float x = player.x, y = player.y;
        // The test expects thirty 16 ms frames of D to turn the ship from facing up to 90, and
        // thirty frames of A to turn it back to 0.
        game.Hold(Key.D, 30);
        Assert.Equal(90, player.rotation);
        game.Hold(Key.W, 10);
        // The positions are compared to two decimal places, so small float rounding in the
        // movement along the facing does not fail the test; ten frames must cover 50 pixels.
        Assert.Equal(x + 50, player.x, 2);
        game.Hold(Key.A, 30);
        Assert.Equal(0, player.rotation);
        game.Hold(Key.S, 10);
        Assert.Equal(y + 50, player.y, 2);
    }

    [Fact]
    public void BulletsLeaveTheScreenOrHitEnemiesForScore()
    {
        MyGame game = Play.StartLevel(1);
        Player player = game.FindObjectOfType<Player>();
        // Press steps one frame with F held, so the bullet exists as soon as Press returns.
        game.Press(Key.F);
        Assert.NotNull(game.FindObjectOfType<StandardBullet>());
        // 120 frames are 1920 ms of game time, which the test expects to be enough for the bullet
        // to leave the screen and be removed.
        game.Frames(120);
        Assert.Null(game.FindObjectOfType<StandardBullet>());

        player.SetXY(300, 800);
        // The enemy is placed 70 pixels straight above the ship, in the path of a bullet fired
        // from the ship facing up.
        EnemyType2 enemy = game.Place(new EnemyType2(game.FindObjectOfType<EnemySpawner>()), player.x, player.y - 70);
        game.Press(Key.F);
        game.Frames(10);
        Assert.Null(game.FindObjectOfType<StandardBullet>());
        // After the first hit the bullet is gone but the enemy is still in the game, so this enemy
        // takes more than one bullet.
        Assert.NotNull(enemy.parent);
        game.Press(Key.F);
        game.Frames(10);
        Assert.Null(enemy.parent);
        // Removing one EnemyType2 is worth 100 points; the rocket test counts two of them as 200.
        Assert.Equal(100, player.score);
    }

    [Fact]
    public void PowerUpEveryTenSecondsGivesOneAmmo()
    {
        MyGame game = Play.StartLevel(1);
        Player player = game.FindObjectOfType<Player>();
        player.SetXY(1700, 1000); // outside where power-ups appear, so it takes none before the test moves it there
        // One step of 9000 ms is still short of the power-up interval.
        game.Step(9000);
        Assert.Null(game.FindObjectOfType<PowerUp>());
        // A total of 10001 ms passes the ten seconds, so the power-up is expected to exist now.
        game.Step(1001);
        PowerUp powerUp = game.FindObjectOfType<PowerUp>();
        powerUp.SetXY(player.x, player.y);
        game.Frames(2);
        Assert.Null(powerUp.parent);
        // The four counts are summed, since the test does not know which kind of ammo the power-up
        // gave; exactly one unit must have been added.
        Assert.Equal(1, Ammo(player, "rocketCount") + Ammo(player, "spaceMineCount") + Ammo(player, "blackHoleCount") + Ammo(player, "shieldCount"));
    }

    [Fact]
    public void WeaponKeysWithNoAmmoDoNothing()
    {
        MyGame game = Play.StartLevel(1);
        // Each key gets its own frame inside Press, and one more frame follows, so any weapon
        // fired would already exist.
        game.Press(Key.G, Key.H, Key.J, Key.K);
        game.Step(16);
        Assert.Null(game.FindObjectOfType<Rocket>());
        Assert.Null(game.FindObjectOfType<SpaceMine>());
        Assert.Null(game.FindObjectOfType<BlackHole>());
        Assert.Null(game.FindObjectOfType<Shield>());
    }

    [Fact]
    public void RocketExplodesAndTheExplosionHurtsAllInside()
    {
        MyGame game = Play.StartLevel(1);
        Player player = game.FindObjectOfType<Player>();
        EnemySpawner spawner = game.FindObjectOfType<EnemySpawner>();
        // GetRocket is private and is called through reflection to give the ship one rocket
        // without waiting for a power-up.
        Play.Call(player, "GetRocket");
        player.SetXY(300, 800);
        EnemyType2 hit = game.Place(new EnemyType2(spawner), player.x, player.y - 70);
        // The second enemy is 60 pixels to the side and 100 up, off the rocket's straight path, so
        // it can only be removed by the explosion.
        EnemyType2 near = game.Place(new EnemyType2(spawner), player.x + 60, player.y - 100);
        game.Press(Key.G);
        Assert.Equal(0, Ammo(player, "rocketCount"));
        game.Frames(5);
        Assert.Null(game.FindObjectOfType<Rocket>());
        Assert.NotNull(game.FindObjectOfType<Explosion>());
        Assert.Null(hit.parent);
        Assert.Null(near.parent);
        // 200 is both EnemyType2 at 100 each.
        Assert.Equal(200, player.score);
        // The explosion outlives the rocket and is expected to be gone within 60 more frames, 960
        // ms.
        game.Frames(60);
        Assert.Null(game.FindObjectOfType<Explosion>());
    }

    [Fact]
    public void SpaceMineExplodesWhenAnEnemyTouchesIt()
    {
        MyGame game = Play.StartLevel(1);
        Player player = game.FindObjectOfType<Player>();
        Play.Call(player, "GetSpaceMine");
        game.Press(Key.H);
        SpaceMine mine = game.FindObjectOfType<SpaceMine>();
        Assert.Equal(player.x, mine.x);
        Assert.Equal(player.y, mine.y);
        // The ship moves 300 pixels away so that it cannot collide with the enemy placed on the
        // mine.
        player.x += 300;
        game.Place(new EnemyType1(game.FindObjectOfType<EnemySpawner>()), mine.x, mine.y);
        game.Frames(2);
        Assert.Null(mine.parent);
        Assert.NotNull(game.FindObjectOfType<Explosion>());
    }

    [Fact]
    public void BlackHoleOneAtATimePullsAndHurtsEnemiesForFiveSeconds()
    {
        MyGame game = Play.StartLevel(1);
        Player player = game.FindObjectOfType<Player>();
        Play.Call(player, "GetBlackHole");
        Play.Call(player, "GetBlackHole");
        // Two black holes are owned and J is pressed twice, yet only one appears and one stays in
        // stock: a second cannot be set while one exists.
        game.Press(Key.J, Key.J);
        Assert.Equal(1, player.parent.Count<BlackHole>());
        Assert.Equal(1, Ammo(player, "blackHoleCount"));

        BlackHole hole = game.FindObjectOfType<BlackHole>();
        EnemyType1 enemy = game.Place(new EnemyType1(game.FindObjectOfType<EnemySpawner>()), hole.x + 100, hole.y);
        game.Step(16);
        // One 16 ms frame pulls the enemy from 100 to 99.25 pixels right of the hole, 0.75 pixels
        // toward it, with no vertical drift since both share y.
        Assert.Equal(hole.x + 99.25f, enemy.x);
        Assert.Equal(hole.y, enemy.y);
        game.Frames(40);
        Assert.Null(enemy.parent);

        // 5001 ms passes the five seconds the black hole lasts; after that J may set the one still
        // in stock.
        game.Step(5001);
        Assert.Null(game.FindObjectOfType<BlackHole>());
        game.Press(Key.J);
        Assert.NotNull(game.FindObjectOfType<BlackHole>());
    }

    [Fact]
    public void ShieldOneAtATimeHurtsEnemiesAndBreaksAfterFiveDamage()
    {
        MyGame game = Play.StartLevel(1);
        Player player = game.FindObjectOfType<Player>();
        EnemySpawner spawner = game.FindObjectOfType<EnemySpawner>();
        Play.Call(player, "GetShield");
        Play.Call(player, "GetShield");
        player.SetXY(300, 800);
        game.Press(Key.K, Key.K);
        // The shield is counted among the ship's own children, unlike the black hole, which is a
        // sibling of the ship.
        Assert.Equal(1, player.Count<Shield>());
        Assert.Equal(1, Ammo(player, "shieldCount"));

        EnemyType1 enemy = game.Place(new EnemyType1(spawner), player.x, player.y - 70);
        game.Step(16);
        Assert.Null(enemy.parent);
        // An EnemyType1 removed by the shield gives 50 points, half of an EnemyType2.
        Assert.Equal(50, player.score);
        // A mothership touching the shield is expected to break it within one frame.
        game.Place(new EnemyTypeMothership(spawner), player.x, player.y - 130);
        game.Step(16);
        Assert.Null(game.FindObjectOfType<Shield>());
        game.Press(Key.K);
        Assert.NotNull(game.FindObjectOfType<Shield>());
        // Health stays at 10, the value the collision test below sees drop to 9, so the shield
        // took the hits.
        Assert.Equal(10, (int)Play.Field(player, "playerHealth"));
    }

    [Fact]
    public void WaveEndsWhenNoEnemyIsLeftAfterTenSecondsAndTheNextIsLarger()
    {
        MyGame game = Play.StartLevel(1);
        EnemySpawner spawner = game.FindObjectOfType<EnemySpawner>();
        // Counts the spawner's three enemy lists together.
        Func<int> spawned = () => spawner.enemyType1List.Count + spawner.enemyType2List.Count + spawner.enemyTypeMothershipList.Count;
        // Ten seconds in steps of 1001 ms, so each step passes a full second.
        for (int i = 0; i < 10; i++) game.Step(1001);
        Assert.Equal(8, spawned());

        // The extra enemy sits off-screen at (-20, -20) and is added to the list itself, so one
        // enemy stays alive while the type1 enemies are removed.
        spawner.enemyType2List.Add(game.Place(new EnemyType2(spawner), -20, -20));
        foreach (EnemyType1 fast in spawner.enemyType1List.ToArray()) fast.EnemyDestroy();
        int left = spawned();
        // More than ten seconds pass with an enemy left, and the count must not grow: the wave
        // does not end while enemies remain.
        game.Step(10001);
        game.Step(1001);
        Assert.Equal(left, spawned());

        foreach (EnemyType2 strong in spawner.enemyType2List.ToArray()) strong.EnemyDestroy();
        for (int i = 0; i < 20; i++) game.Step(1001);
        // The test expects the first wave's 8 plus 4 more after the second wave.
        Assert.Equal(8 + 1 * 4, spawned());
    }

    [Fact]
    public void MothershipKeepsInsideTheScreenAndDropsMinions()
    {
        MyGame game = Play.StartLevel(1);
        // Placed at y -20, above the top edge of the screen.
        EnemyTypeMothership mothership = game.Place(new EnemyTypeMothership(game.FindObjectOfType<EnemySpawner>()), 1000, -20);
        game.Step(16);
        // One 16 ms frame moves it half a pixel left and half a pixel down, from (1000, -20) to
        // (999.5, -19.5), toward the inside of the screen.
        Assert.Equal(999.5f, mothership.x);
        Assert.Equal(-19.5f, mothership.y);
        // The cast gives both sides of ?? the type GameObject, so either kind of minion counts.
        Assert.Null(game.FindObjectOfType<EnemyTypeMothershipMinion1>() ?? (GameObject)game.FindObjectOfType<EnemyTypeMothershipMinion2>());
        // 3001 ms is expected to be enough for the mothership to drop a minion.
        game.Step(3001);
        Assert.NotNull(game.FindObjectOfType<EnemyTypeMothershipMinion1>() ?? (GameObject)game.FindObjectOfType<EnemyTypeMothershipMinion2>());
    }

    [Fact]
    public void EnemyReachingThePlanetHurtsItAndShowsTheDamageFrame()
    {
        MyGame game = Play.StartLevel(2);
        Planet planet = game.FindObjectOfType<Planet>();
        // 150 pixels right and down from the planet's position is taken as touching the planet.
        EnemyType1 enemy = game.Place(new EnemyType1(game.FindObjectOfType<EnemySpawner>()), planet.x + 150, planet.y + 150);
        game.Step(16);
        Assert.Null(enemy.parent);
        // One EnemyType1 costs the planet 5 health, from 100 to 95, and the planet shows frame 3.
        Assert.Equal(95, planet.planetHealth);
        Assert.Equal(3, planet.currentFrame);
        // After 501 ms the planet returns to frame 2.
        game.Step(501);
        Assert.Equal(2, planet.currentFrame);
    }

    [Fact]
    public void PlanetAtZeroHealthOpensGameOver()
    {
        MyGame game = Play.StartLevel(1);
        Planet planet = game.FindObjectOfType<Planet>();
        // 5 is exactly one EnemyType1 hit, so a single hit brings the planet to zero.
        planet.planetHealth = 5;
        game.Place(new EnemyType1(game.FindObjectOfType<EnemySpawner>()), planet.x + 150, planet.y + 150);
        game.Frames(2);
        Assert.Null(game.FindObjectOfType<Planet>());
        Assert.NotNull(game.FindObjectOfType<GameOverBG>());
        // The game-over screen is numbered 7.
        Assert.Equal(7, game.levelNmr);
        game.AssertMusic("channelEnd");
    }

    [Fact]
    public void EnemyTouchingTheShipHurtsItAndAtZeroGameOverOpensWithItsSound()
    {
        MyGame game = Play.StartLevel(1);
        Player player = game.FindObjectOfType<Player>();
        EnemySpawner spawner = game.FindObjectOfType<EnemySpawner>();
        EnemyType2 enemy = game.Place(new EnemyType2(spawner), player.x, player.y);
        game.Step(16);
        Assert.Null(enemy.parent);
        Assert.Equal(9, (int)Play.Field(player, "playerHealth"));

        // Reflection sets health to 1 so that one more collision ends the game.
        Play.SetField(player, "playerHealth", 1);
        game.Place(new EnemyType1(spawner), player.x, player.y);
        // The stub Sound prints a line for each sound played, so console output is captured to
        // check that the game-over sound played, and restored before asserting.
        TextWriter console = Console.Out;
        StringWriter heard = new StringWriter();
        Console.SetOut(heard);
        game.Frames(2);
        Console.SetOut(console);
        Assert.Contains("SFX/game_over.wav", heard.ToString());
        Assert.NotNull(game.FindObjectOfType<GameOverBG>());
        Assert.Equal(7, game.levelNmr);
    }
}
