using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the program afresh in MainMenu, with the scenes that example/ makes.</summary>
public abstract class Game
{
    protected Game()
    {
        Engine.Reset();
        WHOEMPLOYEDTHISIDIOT.Terraria = 0;
        Toxicity.Zelda = 0;
        Scenes.Register();
        Engine.Start();
    }

    /// <summary>Typed commands as a player gives them; returns what they print.</summary>
    protected static string Do(params string[] commands) => string.Concat(commands.Select(Program.Command));

    protected static string Scene => SceneManager.GetActiveScene().name;

    protected static GameObject Find(string name) => Engine.Find(name);

    protected static T Get<T>(string name) => Find(name).GetComponent<T>();

    protected static bool Shown(string name) => Find(name).activeSelf;

    protected static Vector3 At(string name) => Find(name).transform.position;

    /// <summary>Pushes each bar out through BorderRight.</summary>
    protected static void ClearBars()
    {
        foreach (var bar in new[] { "Rita", "Otis", "Genf" }) Do("click " + bar, "click Push", "click Push", "click Push", "click Push");
        Do("wait", "wait");
    }
}
