using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts keep static state (the score, the lives, the level counters), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the game through the example's scenes, as its host does.</summary>
static class Play
{
    static Play() => Scenes.Register();

    public static void Load(int scene)
    {
        SceneManager.LoadScene(scene);
        Engine.Frame();
    }

    /// <summary>Loads a level and runs it past its 4 s intro, with no power pellet time left over.</summary>
    public static void Level(int scene)
    {
        foodTrigger.time = 0;
        Load(scene);
        Run(205);
    }

    public static void Run(int frames, KeyCode? key = null)
    {
        if (key is KeyCode held) Input.held.Add(held);
        for (int i = 0; i < frames; i++) Engine.Frame();
        Input.held.Clear();
    }

    public static List<T> All<T>() => GameObject.all.Select(o => o.GetComponent<T>()).Where(c => c != null).ToList();

    public static T Find<T>() => All<T>()[0];

    /// <summary>Moves o onto the player; the next fixed step finds them touching.</summary>
    public static void Touch(GameObject o, GameObject player)
    {
        o.transform.position = player.transform.position;
        Run(1);
    }

    public static bool Shown(GameObject o) => o.GetComponent<SpriteRenderer>().enabled;

    public static bool Live(GameObject o) => GameObject.all.Contains(o);

    public static Vector2 At(GameObject o) => o.transform.position;
}
