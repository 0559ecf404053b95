using System.Linq;
using System.Reflection;
using GXPEngine;
using Xunit;

// The stand-in keeps one game at a time, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs MyGame frame by frame, as the engine's window does, with keys pressed as a player presses them.
static class Play
{
    /// <summary>
    /// Lets tests reach private fields and methods; a wrong name makes GetField or GetMethod return
    /// null and the call throw.
    /// </summary>
    const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    public static MyGame Start()
    {
        MyGame game = new MyGame();
        // Each Step advances the game by 16 ms, one frame.
        game.Step(16);
        return game;
    }

    // From the main menu through the planet menu, as a player starts a level.
    public static MyGame StartLevel(int level)
    {
        MyGame game = Start();
        // C opens the planet menu, each D moves one planet along, and the second C starts that
        // level.
        game.Press(Key.C);
        for (int i = 1; i < level; i++) game.Press(Key.D);
        game.Press(Key.C);
        // The level's objects appear one frame after it is chosen.
        game.Step(16);
        return game;
    }

    public static void Press(this MyGame game, params int[] keys)
    {
        foreach (int key in keys)
        {
            // The key is down for exactly one frame and released before the next key, so each
            // press counts once.
            Input.PressKey(key);
            game.Step(16);
            Input.ReleaseKey(key);
        }
    }

    public static void Hold(this MyGame game, int key, int frames)
    {
        Input.PressKey(key);
        game.Frames(frames);
        Input.ReleaseKey(key);
    }

    public static void Frames(this MyGame game, int count)
    {
        for (int i = 0; i < count; i++) game.Step(16);
    }

    /// <summary>
    /// The object is positioned before it is added, so its first update already sees the placement.
    /// </summary>
    public static T Place<T>(this MyGame game, T enemy, float x, float y) where T : GameObject
    {
        enemy.SetXY(x, y);
        game.AddChild(enemy);
        return enemy;
    }

    public static object Field(object target, string name)
    {
        return target.GetType().GetField(name, Members).GetValue(target);
    }

    public static void SetField(object target, string name, object value)
    {
        target.GetType().GetField(name, Members).SetValue(target, value);
    }

    public static void Call(object target, string method)
    {
        target.GetType().GetMethod(method, Members).Invoke(target, null);
    }

    public static void AssertPointer(this MyGame game, float x, float y)
    {
        Pointer pointer = game.FindObjectOfType<Pointer>();
        Assert.Equal(x, pointer.x);
        Assert.Equal(y, pointer.y);
    }

    // MyGame.MusicPlayer: the named channel plays, the other two are paused.
    public static void AssertMusic(this MyGame game, string playing)
    {
        foreach (string channel in new[] { "channelBGM", "channelLevel", "channelEnd" })
        {
            Assert.Equal(channel != playing, ((SoundChannel)Field(game, channel)).IsPaused);
        }
    }

    public static int Count<T>(this GameObject parent)
    {
        return parent.GetChildren().OfType<T>().Count();
    }
}
