using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the scene of each build index as the game's scenes hold it: the objects and components that
/// the scripts use, with the fields that they read set. Arabic and English scenes of one kind share
/// their builder.
/// </summary>
public static class Scenes
{
    /// <summary>The panels and buttons of the loaded scene, each with the canvas that holds it, if
    /// any: the report lists them while they and their canvas show.</summary>
    public static readonly Dictionary<GameObject, Canvas> panels = new Dictionary<GameObject, Canvas>();

    /// <summary>The quiz's G objects of the loaded scene.</summary>
    public static readonly List<GameObject> answers = new List<GameObject>();

    /// <summary>Whether a scene was built since the start's last frame.</summary>
    public static bool built;

    public static void Build(int index)
    {
        built = true;
        panels.Clear();
        answers.Clear();
        switch (index)
        {
            case 0: case 5: Home(); break;
            case 4: case 6: Intro(); break;
            case 1: case 7: Choice(); break;
            case 2: case 8: Run(false); break;
            case 3: case 9: Run(true); break;
        }
    }

    static void Home()
    {
        var menu = new GameObject("Menu");
        menu.AddComponent<Animator>();
        var scenes = menu.AddComponent<ScenesManager>();
        scenes.main = Panel("Main");
        scenes.options = Panel("Options");
        scenes.info = Panel("Info");
        scenes.credits = Panel("Credits");
        scenes.soundText = Label("Sound", "ON");
    }

    static void Intro()
    {
        var intro = new GameObject("Intro").AddComponent<IntroManager>();
        intro.mainIntro = Panel("MainIntro");
        intro.popUp = Panel("PopUp");
        intro.camera = Make<AudioSource>("Main Camera").gameObject;
        // The pop-up's buttons: LoadOn and LoadOnArb.
        new GameObject("PopUpButtons").AddComponent<ScenesManager>();
    }

    static void Choice()
    {
        var choice = new GameObject("Choice");
        choice.AddComponent<StickMan>();
        choice.AddComponent<CharactersMnager>();
        var loading = choice.AddComponent<LoadingManager>();
        loading.loadingScreen = Panel("LoadingScreen", false);
        loading.slider = Make<Slider>("Slider");
        loading.loadingText = Label("LoadingText", "");
    }

    /// <summary>The street, the runner, its followers and the spawner. The boy starts in the lane of
    /// food (z -12), with barriers to his left and hot dogs to his right; the girl starts in hers
    /// (z -34.3), with dumbbells to her left and the scene's barriers to her right.</summary>
    static void Run(bool girl)
    {
        var street = Box(At("Street", new Vector3(0, -0.5f, -20)), new Vector3(200, 1, 120), false);
        var runner = Box(At("Runner", new Vector3(0, 1, girl ? -34.3f : -12)), new Vector3(2, 2, 2), false);
        runner.AddComponent<Rigidbody>().mass = 4;
        runner.AddComponent<Animator>();
        dynamic player = runner.AddComponent(girl ? typeof(PlayerManagerGirl) : typeof(PlayerManager));
        player.speed = 1f;
        player.jumpForce = 1600f;
        player.moveSideMiddle = girl ? -34.3f : -12f;
        player.moveSideLeft = girl ? -12f : -9.64f;
        player.moveSideRight = girl ? -44.5f : -21.4f;
        player.street = street;
        player.bar1 = Panel("Bar1");
        player.bar2 = Panel("Bar2");
        player.bar3 = Panel("Bar3");

        var camera = At("Main Camera", new Vector3(-30, 47, -90));
        camera.AddComponent<AudioSource>();
        if (girl) camera.AddComponent<CameraFollow1>().player = runner;
        else
        {
            var follow = camera.AddComponent<CameraFollow>();
            follow.camera = camera;
            follow.player = runner;
        }

        Spawner(girl, Follower("Spawner", runner, 60));
        var generator = At("PlatformGenerator", new Vector3(80, -0.5f, -20)).AddComponent<PlatformGenerator>();
        generator.thePlatform = Box(GameObject.Prefab("Platform"), new Vector3(40, 1, 120), false);
        generator.thePlatform.AddComponent<PlatformDestroy>();
        generator.generationPoint = Follower("GenerationPoint", runner, 200).transform;
        generator.platformWidth = 40;
        Follower("PlatformDestructionPoint", runner, -100);
        Box(Follower("Cleaner", runner, -20), new Vector3(4, 40, 120), false).AddComponent<DestriongObjectsManager>();
        Box(Follower("Fog", runner, -30), new Vector3(4, 40, 120), true).AddComponent<FogB3adManager>();

        var timeBar = new GameObject("TimeBar");
        timeBar.AddComponent<Animator>();
        timeBar.AddComponent<TimeBarManager>();
        dynamic score = new GameObject("ScoreManager").AddComponent(girl ? typeof(ScoreManagarGirl) : typeof(ScoreManagar));
        score.scoreText = Label("Score", "");
        score.highScore = Label("HighScore", "");
        score.addScore = 5f;
        score.scoreInc = true;

        var buttons = Make<Canvas>("Buttons");
        dynamic pause = new GameObject("Pause").AddComponent(girl ? typeof(PauseManagerGirl) : typeof(PauseManager));
        pause.pause = Make<Canvas>("PauseCanvas");
        pause.player = runner.transform;
        pause.camera = camera;
        Quiz(girl ? typeof(LoseManager) : typeof(LoseManagerBoy), "Quiz1", runner, camera, buttons);
        Quiz(girl ? typeof(LoseManager2) : typeof(LoseManagerBoy2), "Quiz2", runner, camera, buttons);
        if (girl)
        {
            // The girl's spawner makes no barriers, hot dogs or checkpoints; the scene holds them.
            UnityEngine.Object.Instantiate(Barrier(), new Vector3(600, 1, -44.5f), default);
            UnityEngine.Object.Instantiate(CheckPoint(), new Vector3(1200, 0.1f, -28), default);
            // Its hot dog waits on the ground in its lane: no platform is under it until the girl comes near.
            UnityEngine.Object.Instantiate(HotDog(), new Vector3(1500, 0.5f, -12), default).GetComponent<Rigidbody>().useGravity = false;
        }
    }

    /// <summary>A lose manager with its lose canvas, twenty questions (hidden), twenty G objects, a
    /// hidden back button and the first ten questions as QandAm.</summary>
    static void Quiz(Type type, string name, GameObject runner, GameObject camera, Canvas buttons)
    {
        var quiz = new GameObject(name).AddComponent(type);
        dynamic lose = quiz;
        lose.player = runner;
        lose.camera = camera;
        lose.buttons = buttons;
        var canvas = Make<Canvas>(name + " LoseCanvas");
        lose.lose = canvas;
        var questions = new GameObject[10];
        for (int i = 1; i <= 20; i++)
        {
            var question = Panel($"{name} Q{i}", false, canvas);
            if (i <= 10) questions[i - 1] = question;
            type.GetField(i == 1 ? "QAndA" : "QAndA" + i).SetValue(quiz, question);
            var g = new GameObject($"{name} G{i}");
            answers.Add(g);
            type.GetField("G" + i).SetValue(quiz, g);
        }
        lose.backButton = Panel(name + " Back", false, canvas);
        lose.QandAm = questions;
    }

    static void Spawner(bool girl, GameObject spawner)
    {
        var spawnerScript = spawner.AddComponent(girl ? typeof(InstantiateObjects2) : typeof(InstantiateObjects));
        dynamic spawn = spawnerScript;
        spawn.coca = Item("Coca", "Coca", true);
        spawn.coca2 = Item("CocaGreen", "Coca", true);
        spawn.milk = Item("Milk", "Milk", true);
        spawn.dumbbells = Item("Dumbbells", "Dumbbells");
        foreach (var food in new[] { "potato", "fish", "burger", "apple", "capsule", "juice" })
            spawnerScript.GetType().GetField(food).SetValue(spawnerScript, Item(food, "Untagged"));
        if (girl) return;
        spawn.barrier = Barrier();
        spawn.hotDog = HotDog();
        spawn.checkPoint = CheckPoint();
    }

    static GameObject Barrier() => Item("Barrier", "Barrier");

    /// <summary>A hot dog falls onto the street.</summary>
    static GameObject HotDog()
    {
        var hotDog = Box(Item("hotDog", "HotDog"), new Vector3(2, 1, 2), false);
        hotDog.AddComponent<Rigidbody>();
        return hotDog;
    }

    /// <summary>A checkpoint spans every lane.</summary>
    static GameObject CheckPoint() => Box(GameObject.Prefab("checkPoint"), new Vector3(2, 4, 60), true, "checkpoint");

    /// <summary>An item prefab with a trigger box; milk and soda also carry a solid one, which the
    /// Cleaner hits.</summary>
    static GameObject Item(string name, string tag, bool solid = false)
    {
        var item = Box(GameObject.Prefab(name), new Vector3(2, 2, 2), true, tag);
        return solid ? Box(item, new Vector3(2, 2, 2), false) : item;
    }

    /// <summary>An object that keeps its place ahead of (or behind) the runner.</summary>
    static GameObject Follower(string name, GameObject runner, float ahead)
    {
        var follower = At(name, runner.transform.position + new Vector3(ahead, 0, 0));
        follower.transform.SetParent(runner.transform);
        return follower;
    }

    static GameObject At(string name, Vector3 position)
    {
        var o = new GameObject(name);
        o.transform.position = position;
        return o;
    }

    static GameObject Box(GameObject o, Vector3 size, bool trigger, string tag = null)
    {
        if (tag != null) o.tag = tag;
        var box = o.AddComponent<BoxCollider>();
        box.size = size;
        box.isTrigger = trigger;
        return o;
    }

    static GameObject Panel(string name, bool active = true, Canvas canvas = null)
    {
        var panel = new GameObject(name);
        panel.SetActive(active);
        panels.Add(panel, canvas);
        return panel;
    }

    static Text Label(string name, string text)
    {
        var label = Make<Text>(name);
        label.text = text;
        return label;
    }

    static T Make<T>(string name) where T : Component => new GameObject(name).AddComponent<T>();
}
