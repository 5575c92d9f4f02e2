using UnityEngine;
using Xunit;

// the tests share the engine's static state, so they run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Play starts the game as the example does and types its commands
/// </summary>
public static class Play
{
    // a first start, with no saved data
    public static string New()
    {
        PlayerPrefs.DeleteAll();
        Scenes.Register();
        return Game.Start();
    }

    // the screen after the last command
    public static string[] Do(params string[] commands)
    {
        string screen = null;
        foreach (string command in commands)
            screen = Game.Do(command);
        // Needs at least one command: with none, screen stays null and Split throws.
        return screen.Split('\n');
    }

    // a first start, then car 1 drives into the level, unlocked, and 2 s of play
    public static GamePlay Level(int level)
    {
        New();
        // Set after New, since its DeleteAll would wipe these keys.
        PlayerPrefs.SetInt("Car1Level", level - 1);
        PlayerPrefs.SetInt("UIcheck", 6);
        Do("play", "Drive_bttn", "Level" + level, "wait 2");
        // Null when no GamePlay object is active.
        return (GamePlay)Object.FindObjectOfType(typeof(GamePlay));
    }
}
