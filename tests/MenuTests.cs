/*
 * Drives the menu scenes the way a player would, through the Play helpers. Each test starts the
 * program at a scene's build index with a fresh prefs file and random seed 3, sends click or wait
 * commands through Do, then reads active objects, the active build index, the volume, text
 * components or the last animator state. Tests share static game state, which is why Play turns
 * test parallelization off.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Play;

/// <summary>The home menu, the intro, the character choice and the loading screen.</summary>
public class MenuTests
{
    /// <summary>
    /// Returns only the home panels whose objects are active, in this fixed order, so comparing
    /// with a one-name array checks that exactly that panel shows.
    /// </summary>
    static string[] Shown() => new[] { "Main", "Options", "Info", "Credits" }.Where(n => Find(n).activeSelf).ToArray();

    [Fact]
    public void Home_panels_leave_exactly_one_showing()
    {
        Start();
        Assert.Equal(new[] { "Main" }, Shown());
        Do("ScenesManager.OptionON");
        Assert.Equal(new[] { "Options" }, Shown());
        Do("ScenesManager.LoadInfo");
        Assert.Equal(new[] { "Info" }, Shown());
        Do("ScenesManager.LoadCredits");
        Assert.Equal(new[] { "Credits" }, Shown());
        // Animator.state keeps the last state played, so this checks that LoadCredits also played
        // the Credits state on the Menu object.
        Assert.Equal("Credits", Find("Menu").GetComponent<Animator>().state);
        Do("ScenesManager.REturnOn");
        Assert.Equal(new[] { "Main" }, Shown());
    }

    [Fact]
    public void Sound_switch_sets_the_volume_and_its_text()
    {
        // Scene 5 is where LoadHome leads from scene 0. Get returns the first Text found across
        // all objects.
        Start(5);
        Do("ScenesManager.UnMuteSounds");
        // UnMuteSounds is expected to give volume 0 with text OFF, and MuteSounds volume 1 with
        // ON.
        Assert.Equal((0f, "OFF"), (AudioListener.volume, Get<UnityEngine.UI.Text>().text));
        Do("ScenesManager.MuteSounds");
        Assert.Equal((1f, "ON"), (AudioListener.volume, Get<UnityEngine.UI.Text>().text));
    }

    /// <summary>
    /// Each row gives the starting build index, the click and the expected index; the check follows
    /// Do directly, so each load must be done when Do returns.
    /// </summary>
    [Theory]
    [InlineData(0, "ScenesManager.LoadHome", 5)]
    [InlineData(5, "ScenesManager.LoadArb", 0)]
    [InlineData(5, "ScenesManager.LoadIntro", 4)]
    [InlineData(0, "ScenesManager.LoadIntroArb", 6)]
    [InlineData(4, "ScenesManager.LoadOn", 1)]
    [InlineData(6, "ScenesManager.LoadOnArb", 7)]
    [InlineData(1, "StickMan.LoadStickman", 2)]
    [InlineData(1, "StickMan.LoadStickwomen", 3)]
    [InlineData(7, "StickMan.LoadStickmanArb", 8)]
    [InlineData(7, "StickMan.LoadStickwomenArb", 9)]
    [InlineData(1, "CharactersMnager.ReturnHome", 5)]
    [InlineData(7, "CharactersMnager.ReturnHomeArb", 0)]
    public void Buttons_load_their_scene(int from, string click, int to)
    {
        Start(from);
        Do(click);
        Assert.Equal(to, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void Language_flags_outlive_the_scene_that_set_them()
    {
        Start(4);
        // The reference is taken before the load so it can be compared with null afterwards,
        // checking that the old scene's object went away.
        var popUp = Find("PopUpButtons");
        Do("ScenesManager.LoadOn");
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.True(popUp == null && Find("PopUpButtons") == null);
        // The flags are read through ScenesManager.ins after the scene change, so they must
        // survive it.
        Assert.Equal((true, false), (ScenesManager.ins.loadBool, ScenesManager.ins.loadArbBool));
        Start(6);
        Do("ScenesManager.LoadOnArb");
        Assert.True(ScenesManager.ins.loadArbBool);
    }

    [Fact]
    public void Loading_screen_shows_the_progress_then_loads_the_scene()
    {
        Start(1);
        Assert.False(Find("LoadingScreen").activeSelf);
        Do("LoadingManager.LoadLevel 3");
        Assert.True(Find("LoadingScreen").activeSelf);
        // Each entry is the text as read after a wait, starting with the first screen.
        var texts = new List<string> { Get<UnityEngine.UI.Text>().text };
        while (SceneManager.GetActiveScene().buildIndex == 1)
        {
            // The last text read must equal the slider value as a floored percent, e.g. 0.667
            // gives 66.7, floored to 66%.
            Assert.Equal(texts[^1], Mathf.Floor(Get<UnityEngine.UI.Slider>().value * 100) + "%");
            Do("wait 0.02");
            // Text is only read while LoadingText still exists, since the load can end during a
            // wait.
            if (Find("LoadingText")) texts.Add(Get<UnityEngine.UI.Text>().text);
        }
        // Distinct keeps first-seen order, so this checks both the steps and their order.
        Assert.Equal(new[] { "0%", "33%", "66%", "100%" }, texts.Distinct());
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void Intro_swaps_for_the_pop_up_and_silences_the_camera()
    {
        Start(4);
        Assert.Equal((true, false), (Find("MainIntro").activeSelf, Find("PopUp").activeSelf));
        Do("IntroManager.LoadPopUp");
        Assert.Equal((false, true), (Find("MainIntro").activeSelf, Find("PopUp").activeSelf));
        Assert.False(Find("Main Camera").GetComponent<AudioSource>().enabled);
    }

    [Fact]
    public void A_line_that_cant_be_read_is_answered_and_play_goes_on()
    {
        Start();
        // An unknown method or a bad wait time gets an answer instead of an exception, and the run
        // goes on.
        Assert.StartsWith("can't read", Do("ScenesManager.Nothing"));
        Assert.StartsWith("can't read", Do("wait soon"));
        // Scene 0 has no active StickMan, so the click is answered with "no active".
        Assert.StartsWith("no active", Do("StickMan.LoadStickman"));
        Do("ScenesManager.LoadHome");
        Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);
    }
}
