using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game as a player does, through the example: a fresh prefs file, a quiet player
/// log and a fixed random draw for each start.</summary>
static class Play
{
    public static string prefs;

    public static void Start(int index = 0, bool samePrefs = false)
    {
        Console.SetError(TextWriter.Null);
        if (!samePrefs) prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
        PlayerPrefs.path = prefs;
        UnityEngine.Random.InitState(3);
        Program.Start(index);
        Do("wait 0.02");
    }

    public static string Do(string command) => Program.Execute(command);

    /// <summary>From the home menu through the intro and the character choice to a run: 2 and 3 for the
    /// English boy and girl, 8 and 9 for the Arabic ones.</summary>
    public static void Run(int index, bool samePrefs = false)
    {
        bool arabic = index > 3;
        Start(0, samePrefs);
        Do(arabic ? "ScenesManager.LoadIntroArb" : "ScenesManager.LoadIntro");
        Do(arabic ? "ScenesManager.LoadOnArb" : "ScenesManager.LoadOn");
        Do("StickMan.LoadStick" + (index % 2 == 0 ? "man" : "women") + (arabic ? "Arb" : ""));
        Do("wait 0.02");
        Assert.Equal(index, UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
    }

    public static GameObject Find(string name) => PlayerLoop.objects.Find(o => o.name == name);

    public static T Get<T>() => PlayerLoop.objects.Select(o => o.GetComponent<T>()).First(c => c != null);

    public static GameObject Runner => Find("Runner");

    /// <summary>The runner's script, boy or girl.</summary>
    public static dynamic Player => (object)Runner.GetComponent<PlayerManager>() ?? Runner.GetComponent<PlayerManagerGirl>();

    /// <summary>Puts a copy of the scene's item with that tag (a prefab of the spawner's, else one that
    /// the scene holds) that far from the runner.</summary>
    public static GameObject Place(string tag, Vector3 offset)
    {
        var spawner = Find("Spawner").GetComponent<MonoBehaviour>();
        var item = spawner.GetType().GetFields().Select(f => f.GetValue(spawner) as GameObject).FirstOrDefault(g => g?.tag == tag)
            ?? PlayerLoop.objects.First(o => o.tag == tag);
        return UnityEngine.Object.Instantiate(item, Runner.transform.position + offset, default);
    }

    /// <summary>Puts the item just ahead of the runner, in its lane, and lets the physics meet it.</summary>
    public static GameObject Meet(string tag)
    {
        var item = Place(tag, new Vector3(3, 0, 0));
        Do("wait 0.2");
        return item;
    }
}
