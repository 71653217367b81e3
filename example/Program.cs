using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: does Unity's part and no more. It starts the game at build index 0, reads a player's
/// commands from standard input, one a line, and prints what the player would see after each:
/// `Script.Method` or `Script.Method N` clicks a button wired to that public method of the first active
/// object that carries the script; `wait S` lets S seconds of frames run.
/// </summary>
public static class Program
{
    public static void Main()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Start();
        Console.WriteLine(Drawn());
        for (string line; (line = Console.ReadLine()) != null;)
            Console.WriteLine(Execute(line));
    }

    public static void Start(int index = 0) => PlayerLoop.Boot(Scenes.Build, index);

    /// <summary>Runs one command within the frame loop and answers with what the player sees, or with
    /// one line saying that the command can't be read.</summary>
    public static string Execute(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 2 && words[0] == "wait")
        {
            if (!float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds) || seconds < 0)
                return "can't read: " + line;
            for (int i = 0; i < Math.Round(seconds / PlayerLoop.frameTime); i++) Frame();
            return Drawn();
        }
        var name = words.Length is 1 or 2 ? words[0].Split('.') : new string[0];
        var script = name.Length == 2 ? typeof(ScenesManager).Assembly.GetType(name[0]) : null;
        var method = script?.GetMethod(name[1], BindingFlags.Public | BindingFlags.Instance, words.Length == 2 ? new[] { typeof(int) } : Type.EmptyTypes);
        int arg = 0;
        if (method == null || !typeof(MonoBehaviour).IsAssignableFrom(script) || (words.Length == 2 && !int.TryParse(words[1], out arg)))
            return "can't read: " + line;
        var target = PlayerLoop.objects.Where(o => o.activeSelf).Select(o => o.GetComponent(script)).FirstOrDefault(c => c);
        if (!target) return $"no active {name[0]} in this scene: {line}";
        Frame(() => method.Invoke(target, words.Length == 2 ? new object[] { arg } : null));
        return Drawn();
    }

    /// <summary>Unity runs a new scene's Start and first Update before it draws the scene, so after a
    /// load one more frame runs before the report.</summary>
    static string Drawn()
    {
        if (Scenes.built) Frame();
        return Report();
    }

    /// <summary>One frame, noting in Scenes.built whether it loaded a scene.</summary>
    static void Frame(Action input = null)
    {
        Scenes.built = false;
        PlayerLoop.Frame(input);
    }

    /// <summary>The loaded scene, the shown canvases and panels, texts, slider, runner, platforms and
    /// items, time scale, camera and its audio, and animator states.</summary>
    public static string Report()
    {
        var all = PlayerLoop.objects;
        var shown = Scenes.panels.Where(p => p.Key && p.Key.activeSelf && (!p.Value || p.Value.enabled)).Select(p => p.Key.name)
            .Concat(all.Where(o => o.GetComponent<Canvas>() is Canvas c && c.enabled).Select(o => o.name));
        var lines = new List<string>
        {
            $"scene {SceneManager.GetActiveScene().buildIndex} | time {Time.time:0.00} | timeScale {Time.timeScale} | volume {AudioListener.volume}",
            "shown: " + string.Join(", ", shown),
        };
        var texts = all.Select(o => o.GetComponent<Text>()).Where(t => t).Select(t => $"{t.gameObject.name} \"{t.text}\"")
            .Concat(all.Select(o => o.GetComponent<Slider>()).Where(s => s).Select(s => $"{s.gameObject.name} {s.value:0.00}"));
        if (texts.Any()) lines.Add("texts: " + string.Join(", ", texts));
        var runner = all.FirstOrDefault(o => o.GetComponent<PlayerManager>() || o.GetComponent<PlayerManagerGirl>());
        if (runner)
        {
            dynamic player = runner.GetComponent<PlayerManager>() ?? (object)runner.GetComponent<PlayerManagerGirl>();
            var p = runner.transform.position;
            lines.Add($"runner: x {p.x:0.0} y {p.y:0.00} z {p.z:0.00} speed {player.speed:0.0#}" +
                (player.grounded ? " grounded" : " in the air") + (runner.activeSelf ? "" : " hidden") +
                $" | answers left {Scenes.answers.Count(g => g)}");
        }
        var platforms = all.Where(o => o.GetComponent<PlatformDestroy>()).Select(o => o.transform.position.x).ToList();
        var items = all.Where(o => o.name.EndsWith("(Clone)") && !o.GetComponent<PlatformDestroy>())
            .Select(o => $"{o.name[..^7]} x {o.transform.position.x:0} z {o.transform.position.z:0.#}");
        if (platforms.Any())
            lines.Add($"platforms: {platforms.Count}, x {platforms.Min():0} to {platforms.Max():0} | items: " + string.Join(", ", items));
        var audio = all.Select(o => o.GetComponent<AudioSource>()).FirstOrDefault(a => a);
        var camera = audio ? audio.transform.position : default;
        var animators = all.Select(o => o.GetComponent<Animator>()).Where(a => a && a.state != null).Select(a => $"{a.gameObject.name} {a.state}");
        lines.Add((audio ? $"camera x {camera.x:0.0} y {camera.y:0.#} z {camera.z:0.#} audio " + (audio.enabled ? "on" : "off") + " | " : "") +
            "animators: " + string.Join(", ", animators));
        return string.Join("\n", lines);
    }
}
