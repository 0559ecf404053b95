/*
 * Checks MyGame's menus: the main menu, the planet menu, the score screen and the game-over menu,
 * driven by D and A, which move the pointer forward and back with wrap-around, and by C, which
 * chooses. Each menu choice is recognised by the pointer's exact position, the screen's background
 * object, the level number and the music channel that plays. Play.Start builds the game and steps
 * one frame, and each Press is one frame of its own.
 */
using GXPEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void StartsOnTheMainMenuWithTheMenuMusic()
    {
        MyGame game = Play.Start();
        Assert.Equal(1920, game.width);
        Assert.Equal(1080, game.height);
        Assert.NotNull(game.FindObjectOfType<MainMenuBG>());
        // (880, 390) is the first main-menu choice.
        game.AssertPointer(880, 390);
        game.AssertMusic("channelBGM");
    }

    [Fact]
    public void MainMenuPointerMovesAndWraps()
    {
        MyGame game = Play.Start();
        // The main menu has three positions; D from the last wraps to the first.
        game.Press(Key.D);
        game.AssertPointer(900, 530);
        game.Press(Key.D);
        game.AssertPointer(880, 670);
        game.Press(Key.D);
        game.AssertPointer(880, 390);
        // A from the first position wraps to the last, the quit choice.
        game.Press(Key.A);
        game.AssertPointer(880, 670);
    }

    /// <summary>
    /// No move chooses the planet menu (level 2, pointer at 500, 630); one move chooses the score
    /// screen (level 3, pointer at 895, 790).
    /// </summary>
    [Theory]
    [InlineData(0, 2, 500, 630)]
    [InlineData(1, 3, 895, 790)]
    public void MainMenuOpensThePlanetMenuOrTheScoreScreen(int moves, int levelNmr, float pointerX, float pointerY)
    {
        MyGame game = Play.Start();
        for (int i = 0; i < moves; i++) game.Press(Key.D);
        game.Press(Key.C);
        Assert.Null(game.FindObjectOfType<MainMenuBG>());
        // The menu background is removed in the frame C is pressed, but the new level number and
        // pointer are only checked after one more frame.
        game.Step(16);
        Assert.Equal(levelNmr, game.levelNmr);
        game.AssertPointer(pointerX, pointerY);
        game.AssertMusic("channelBGM");
    }

    [Fact]
    public void QuitEndsTheGame()
    {
        MyGame game = Play.Start();
        // A wraps to quit and C chooses it, which leaves the game with no children.
        game.Press(Key.A, Key.C);
        Assert.Empty(game.GetChildren());
    }

    [Fact]
    public void PlanetMenuPointerMovesAndWraps()
    {
        MyGame game = Play.Start();
        // The planet menu has four positions: 500, 945 and 1310 on y 630 for the planets, then
        // 895, 790, which is back.
        game.Press(Key.C, Key.D);
        game.AssertPointer(945, 630);
        game.Press(Key.D);
        game.AssertPointer(1310, 630);
        game.Press(Key.D);
        game.AssertPointer(895, 790);
        game.Press(Key.D);
        game.AssertPointer(500, 630);
        game.Press(Key.A);
        game.AssertPointer(895, 790);
        Assert.NotNull(game.FindObjectOfType<Mars>());
        Assert.NotNull(game.FindObjectOfType<Venus>());
        Assert.NotNull(game.FindObjectOfType<Jupiter>());
    }

    /// <summary>
    /// D, C, C opens the score screen and chooses its back; C, A, C opens the planet menu, wraps A
    /// to back and chooses it.
    /// </summary>
    [Theory]
    [InlineData(new[] { Key.D, Key.C, Key.C })]
    [InlineData(new[] { Key.C, Key.A, Key.C })]
    public void ScoreScreenAndPlanetMenuBackReturnToTheMainMenu(int[] keys)
    {
        MyGame game = Play.Start();
        game.Press(keys);
        game.Step(16);
        Assert.Equal(1, game.levelNmr);
        Assert.NotNull(game.FindObjectOfType<MainMenuBG>());
        game.AssertPointer(880, 390);
    }

    [Theory]
    [InlineData(0, 2)]
    [InlineData(1, 3)]
    [InlineData(2, 1)]
    public void GameOverMenuChoosesRetryScoreOrMainMenu(int moves, int levelNmr)
    {
        MyGame game = Play.Start();
        // The game-over screen is loaded directly instead of losing a level.
        game.LoadLevel("Levels/game_over.tmx");
        game.Step(16);
        Assert.NotNull(game.FindObjectOfType<GameOverBG>());
        game.AssertMusic("channelEnd");
        // Its four positions are retry (1000, 410), score (910, 478), main menu (885, 550) and
        // quit (880, 620); retry leads to the planet menu, level 2.
        game.AssertPointer(1000, 410);
        for (int i = 0; i < moves; i++) game.Press(Key.D);
        game.Press(Key.C);
        game.Step(16);
        Assert.Equal(levelNmr, game.levelNmr);
        Assert.Null(game.FindObjectOfType<GameOverBG>());
    }

    [Fact]
    public void GameOverMenuPointerWrapsAndQuits()
    {
        MyGame game = Play.Start();
        game.LoadLevel("Levels/game_over.tmx");
        // A from retry wraps to quit.
        game.Press(Key.A);
        game.AssertPointer(880, 620);
        game.Press(Key.A);
        game.AssertPointer(885, 550);
        game.Press(Key.A);
        game.AssertPointer(910, 478);
        // From score, two D moves reach quit and C ends the game.
        game.Press(Key.D, Key.D, Key.C);
        Assert.Empty(game.GetChildren());
    }
}
