/*
 * Checks a running game by going from the home menu to a runner scene with Play.Run, then putting
 * items just ahead of the runner with Place or Meet and letting time pass with wait commands. The
 * runner's script is read through the dynamic Player, so the same assertions serve the boy and
 * girl scripts by field name. Several tests depend on Time.timeScale: at 0 the scaled delta time
 * is 0, so waiting moves, spawns and scores nothing. Expected speeds, scores and positions are
 * checked with decimal precision, or with ranges where a wait also adds running time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Play;

/// <summary>The runs: runners, pickups, score, losing and the quiz, pause, camera, spawning, the
/// street and the clean-up.</summary>
public class RunTests
{
    /// <summary>
    /// The x position of the first object with that name.
    /// </summary>
    static float X(string name) => Find(name).transform.position.x;

    [Theory]
    [InlineData(2, "RunMan", "JumpMan")]
    [InlineData(3, "RunGirl", "JumpGirl")]
    public void Runner_moves_switches_lanes_and_jumps_from_the_street(int scene, string run, string jump)
    {
        Run(scene);
        var animator = Runner.GetComponent<Animator>();
        float x = Runner.transform.position.x;
        Do("wait 0.5");
        // Over 0.5 s the runner should move 30 × speed along x, e.g. 30 at speed 1, to two
        // decimals.
        Assert.Equal(x + 30 * (float)Player.speed, Runner.transform.position.x, 2);
        // The command is built from the script's runtime type name, so it reaches PlayerManager or
        // PlayerManagerGirl.
        Do(Player.GetType().Name + ".MoveLeftStart");
        Assert.Equal((float)Player.moveSideLeft, Runner.transform.position.z);
        Do(Player.GetType().Name + ".MoveRightStart");
        Assert.Equal((float)Player.moveSideRight, Runner.transform.position.z);
        Assert.Equal(run, animator.state);
        Do(Player.GetType().Name + ".Jump");
        Do("wait 0.2");
        // 0.2 s after the jump the runner is above 1.5 and no longer grounded.
        Assert.True(Runner.transform.position.y > 1.5f && !Player.grounded);
        Assert.Equal(jump, animator.state);
        Do("wait 2");
        // After two more seconds it is back on the street at height 1 with the run state playing
        // again.
        Assert.Equal(1, Runner.transform.position.y, 2);
        Assert.Equal(run, animator.state);
    }

    [Fact]
    public void Jump_is_refused_in_the_air()
    {
        Run(2);
        Do("PlayerManager.Jump");
        Do("wait 0.3");
        // This second jump comes 0.3 s after the first, while the runner is still in the air.
        Do("PlayerManager.Jump");
        Do("wait 0.5");
        // The range fits the arc of the first jump 0.8 s in; a second push would take the runner
        // out of it.
        Assert.InRange(Runner.transform.position.y, 3, 3.3f);
    }

    [Theory]
    [InlineData(2)]
    [InlineData(3)]
    public void Milk_is_removed_and_adds_score_and_speed_up_to_a_cap(int scene)
    {
        Run(scene);
        // Starting at 0.95, one milk's +0.1 already reaches the 1.05 cap.
        Player.speed = 0.95f;
        dynamic score = Find("ScoreManager").GetComponent<MonoBehaviour>();
        var milk = Meet("Milk");
        // The picked-up milk has been destroyed, so the held reference compares equal to null.
        Assert.True(milk == null);
        Assert.Equal(1.05f, (float)Player.speed, 3);
        // The boy's score manager keeps score, the girl's score1.
        float before = scene == 2 ? score.score : score.score1;
        Meet("Milk");
        Assert.Equal(1.05f, (float)Player.speed, 3);
        // The gain covers the milk and the running during the 0.2 s wait, hence a range.
        Assert.InRange((float)(scene == 2 ? score.score : score.score1) - before, 10.9f, 11.1f);
    }

    [Theory]
    [InlineData(2)]
    [InlineData(3)]
    public void Soda_slows_down_to_a_floor_and_uses_up_bars_1_2_then_3(int scene)
    {
        Run(scene);
        // Starting at 0.25, one soda's −0.1 reaches the 0.15 floor.
        Player.speed = 0.25f;
        Meet("Coca");
        Assert.Equal(0.15f, (float)Player.speed, 3);
        Assert.True(Find("Bar1") == null && Find("Bar2") != null);
        Meet("Coca");
        Assert.Equal(0.15f, (float)Player.speed, 3);
        // The second soda removes Bar2 and shows Bar3 without losing yet.
        Assert.True(Find("Bar2") == null && Find("Bar3").activeSelf && !Player.lose2);
        Meet("Coca");
        // The third soda hides Bar3 and sets lose2.
        Assert.True(!Find("Bar3").activeSelf && Player.lose2);
    }

    [Theory]
    [InlineData(2)]
    [InlineData(3)]
    public void Dumbbells_boost_for_five_seconds_then_speed_is_1(int scene)
    {
        Run(scene);
        Meet("Dumbbells");
        var rigidbody = Runner.GetComponent<Rigidbody>();
        // During the boost, speed is 4, the collider and gravity are off and dumbbellBool is set.
        Assert.True(Player.speed == 4f && !Runner.GetComponent<Collider>().enabled && !rigidbody.useGravity && Player.dumbbellBool);
        Do("wait 4.7");
        Assert.Equal(4f, (float)Player.speed);
        Do("wait 0.3");
        // At 5 s everything is undone and speed is set to exactly 1, whatever it was before.
        Assert.True(Player.speed == 1f && Runner.GetComponent<Collider>().enabled && rigidbody.useGravity && !Player.dumbbellBool);
        // Once the boost is over, a later pickup has its own effect and the runner can jump again.
        Player.speed = 0.5f;
        Meet("Milk");
        // With the boost over, milk adds its 0.1 again: 0.5 becomes 0.6.
        Assert.Equal(0.6f, (float)Player.speed, 3);
        Assert.Equal(1600f, (float)Player.jumpForce);
    }

    [Fact]
    public void The_boost_adds_ten_more_to_the_score_rate()
    {
        Run(2);
        var score = Get<ScoreManagar>();
        float before = score.score;
        Do("wait 1");
        // Without the boost the score grows by addScore each second, to one decimal.
        Assert.Equal(score.addScore, score.score - before, 1);
        Meet("Dumbbells");
        before = score.score;
        Do("wait 1");
        // During the boost the second's gain is 2 × addScore + 10; with addScore 5 it would be 20.
        Assert.Equal(score.addScore * 2 + 10, score.score - before, 1);
    }

    [Theory]
    [InlineData(2, "Barrier", "Quiz1")]
    [InlineData(2, "HotDog", "Quiz2")]
    [InlineData(3, "Barrier", "Quiz1")]
    [InlineData(3, "HotDog", "Quiz2")]
    public void Losing_shows_the_quiz_and_a_right_answer_brings_the_runner_back(int scene, string item, string quiz)
    {
        Run(scene);
        Meet(item);
        dynamic lose = Find(quiz).GetComponent<MonoBehaviour>();
        // The barrier sets lose, the hot dog lose2.
        Assert.True(item == "Barrier" ? Player.lose : Player.lose2);
        // Losing stops time, hides the runner and turns off the buttons canvas.
        Assert.True(Time.timeScale == 0 && !Runner.activeSelf && !Find("Buttons").GetComponent<Canvas>().enabled);
        // The quiz's canvas is on and the drawn question QandAm[Rnum] shows; index 0 is never
        // drawn.
        Assert.True(lose.lose.enabled && lose.QandAm[lose.Rnum].activeSelf && lose.Rnum > 0);
        Do(lose.GetType().Name + ".RightAnswer");
        Do("wait 0.1");
        // A right answer brings the runner back at speed 0.5 with time running and the quiz canvas
        // off.
        Assert.True(Runner.activeSelf && Time.timeScale == 1 && Player.speed == 0.5f && !lose.lose.enabled);
        // The question, the G1 object and the back button of that quiz are removed.
        Assert.True(Find(quiz + " Q1") == null && Find(quiz + " G1") == null && Find(quiz + " Back") == null);
    }

    [Theory]
    [InlineData(2)]
    [InlineData(3)]
    public void Every_scene_load_readies_one_question_and_all_nine_come_up(int scene)
    {
        Run(scene);
        var drawn = new HashSet<int>();
        // Thirty restarts give enough draws for every question to come up; the seed set by Start
        // fixes their order.
        for (int i = 0; i < 30; i++)
        {
            foreach (var quiz in new[] { "Quiz1", "Quiz2" })
            {
                GameObject[] questions = ((dynamic)Find(quiz).GetComponent<MonoBehaviour>()).QandAm;
                // Each scene load leaves exactly one question of each quiz active.
                Assert.Single(questions, q => q.activeSelf);
                drawn.Add(System.Array.FindIndex(questions, q => q.activeSelf));
            }
            // The restart reloads the scene, and each load draws again.
            Do(scene == 2 ? "PauseManager.RestartGame" : "PauseManagerGirl.RestartGame");
        }
        // Only indices 1 to 9 are drawn, and all of them come up.
        Assert.Equal(Enumerable.Range(1, 9), drawn.Order());
    }

    [Theory]
    [InlineData(8, "Barrier", "Quiz1")]
    [InlineData(8, "HotDog", "Quiz2")]
    [InlineData(9, "Barrier", "Quiz1")]
    [InlineData(9, "HotDog", "Quiz2")]
    public void A_wrong_answer_keeps_time_stopped_and_the_back_button_clears_the_rest(int scene, string item, string quiz)
    {
        Run(scene);
        Meet(item);
        string lose = Find(quiz).GetComponent<MonoBehaviour>().GetType().Name;
        // The method name WorngAnswer is used as it stands.
        Do(lose + ".WorngAnswer");
        // A wrong answer removes the question objects and keeps the G ones.
        Assert.True(Find(quiz + " Q1") == null && Find(quiz + " Q20") == null && Find(quiz + " G1") != null);
        Assert.True(Find(quiz + " Back").activeSelf && Time.timeScale == 0);
        Do("wait 1");
        // With time stopped, a second of waiting doesn't bring the runner back.
        Assert.False(Runner.activeSelf);
        Do(lose + ".BackToScore");
        Assert.True(Find(quiz + " G1") == null && Find(quiz + " G20") == null && Find(quiz + " Back") == null);
        // BackToScore clears the rest of the quiz but leaves time stopped.
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void A_checkpoint_plays_the_time_bar()
    {
        Run(3);
        Meet("checkpoint");
        Assert.Equal("SpeedBar", Find("TimeBar").GetComponent<Animator>().state);
    }

    [Theory]
    [InlineData(2)]
    [InlineData(3)]
    public void Score_rises_while_running_and_the_high_score_outlives_a_restart(int scene)
    {
        Run(scene);
        Do("wait 2");
        Assert.Equal(("Score:10", "High Score:10"), (Find("Score").GetComponent<UnityEngine.UI.Text>().text, Find("HighScore").GetComponent<UnityEngine.UI.Text>().text));
        // The high score is written to prefs under HighScore, so it is kept in the file.
        Assert.Equal(10, PlayerPrefs.GetFloat("HighScore"), 0);
        // The second run reuses the same prefs file, so only the score starts again from 0.
        Run(scene, samePrefs: true);
        Assert.Equal(("Score:0", "High Score:10"), (Find("Score").GetComponent<UnityEngine.UI.Text>().text, Find("HighScore").GetComponent<UnityEngine.UI.Text>().text));
    }

    [Theory]
    [InlineData(8)]
    [InlineData(9)]
    public void Arabic_score_labels_are_shaped_after_the_numbers(int scene)
    {
        Run(scene);
        Do("wait 2");
        // The expected text puts the number first, then " : ", then the label as shaped
        // characters.
        Assert.Equal("10 : \uFEC1\uFE8E\uFED8\uFEE8\uFEDF\uFE8D", Find("Score").GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal("10 : \uFEC9\uFEEE\uFEE4\uFEA0\uFEE3 \uFEF0\uFEE0\uFECB\uFE83", Find("HighScore").GetComponent<UnityEngine.UI.Text>().text);
    }

    [Theory]
    [InlineData(2, "PauseManager")]
    [InlineData(9, "PauseManagerGirl")]
    public void Pause_stops_the_run_and_the_buttons_resume_restart_or_go_home(int scene, string pause)
    {
        Run(scene);
        var audio = Find("Main Camera").GetComponent<AudioSource>();
        foreach (var resume in new[] { "ReturnToGame", "ReturnToGameArb" })
        {
            // Each resume button is tried after its own pause.
            Do(pause + ".LoadPause");
            // Pause stops time, disables the runner script and the camera's audio, and shows the
            // pause canvas.
            Assert.True(Time.timeScale == 0 && !Player.enabled && !audio.enabled && Find("PauseCanvas").GetComponent<Canvas>().enabled);
            float x = Runner.transform.position.x;
            Do("wait 0.5");
            // At timeScale 0 the scaled delta time is 0, so half a second of waiting leaves x
            // unchanged.
            Assert.Equal(x, Runner.transform.position.x);
            Do(pause + "." + resume);
            Do("wait 0.1");
            Assert.True(Time.timeScale == 1 && Player.enabled && audio.enabled && Runner.transform.position.x > x && !Find("PauseCanvas").GetComponent<Canvas>().enabled);
        }
        // The girl's scenes sit one above the boy's, so girl is 1 for odd scenes: from scene 9,
        // RestartGame leads to 3 and RestartGameArb to 9.
        int girl = scene % 2 == 0 ? 0 : 1;
        foreach (var (click, index) in new[] { ("RestartGame", 2 + girl), ("RestartGameArb", 8 + girl), ("ReturnHome", 5), ("ReturnHomeArb", 0) })
        {
            // Each button gets a fresh run, since every one loads another scene.
            Run(scene);
            Do(pause + "." + click);
            Assert.Equal(index, SceneManager.GetActiveScene().buildIndex);
        }
    }

    [Theory]
    [InlineData(2, 47, -90)]
    [InlineData(3, 21.1f, 20)]
    public void Camera_keeps_its_x_offset_to_the_runner(int scene, float y, float z)
    {
        Run(scene);
        Do("wait 1");
        // The scene places the camera 30 behind the runner.
        Assert.Equal(-30, X("Main Camera") - X("Runner"), 2);
        // Height and depth stay at the scene's fixed values while x follows the runner.
        Assert.Equal((y, z), (Find("Main Camera").transform.position.y, Find("Main Camera").transform.position.z));
        // CameraFollow's audio commands are only tried in the boy's scene.
        if (scene != 2) return;
        Do("CameraFollow.AudioDis");
        Assert.False(Find("Main Camera").GetComponent<AudioSource>().enabled);
        Do("CameraFollow.AudioEn");
        Assert.True(Find("Main Camera").GetComponent<AudioSource>().enabled);
    }

    [Theory]
    [InlineData(2, 0.1f, -12)]
    [InlineData(3, 1, -34.3f)]
    public void Items_appear_at_the_spawner_on_their_schedule_and_not_while_time_stops(int scene, float y, float z)
    {
        Run(scene);
        // Waits in 0.02 s steps for up to 3 s for the first soda copy.
        float start = Time.time;
        while (Find("Coca(Clone)") == null && Time.time < start + 3) Do("wait 0.02");
        // The first soda should appear 2 s into the run, to one decimal.
        Assert.Equal(2, Time.time - start, 1);
        var coca = Find("Coca(Clone)").transform.position;
        // It appears at the spawner's x, at the scene's own height and depth.
        Assert.Equal((X("Spawner"), y, z), (coca.x, coca.y, coca.z));
        Do(scene == 2 ? "PauseManager.LoadPause" : "PauseManagerGirl.LoadPause");
        // With the game paused, the number of objects is taken as the baseline.
        int count = PlayerLoop.objects.Count;
        Do("wait 30");
        // Thirty seconds of paused time add no items.
        Assert.Equal(count, PlayerLoop.objects.Count);
    }

    [Fact]
    public void Platforms_are_added_ahead_and_removed_behind()
    {
        Run(2);
        Do("wait 10");
        var platforms = PlayerLoop.objects.Where(o => o.name == "Platform(Clone)").Select(o => o.transform.position.x).ToList();
        Assert.True(platforms.Max() >= X("GenerationPoint") && platforms.Min() >= X("PlatformDestructionPoint"));
        // This holds when the copies sit 40 apart in a row, e.g. 5 copies spanning 160.
        Assert.Equal(40 * (platforms.Count - 1), platforms.Max() - platforms.Min(), 1);
        // After 10 s the runner is still on the street at height 1.
        Assert.Equal(1, Runner.transform.position.y, 2);
    }

    [Fact]
    public void Items_left_behind_are_removed()
    {
        Run(2);
        var milk = Place("Milk", new Vector3(10, 0, -20));
        var barrier = Place("Barrier", new Vector3(10, 0, -20));
        // The Cleaner, 20 behind the runner, has passed them; the Fog, 30 behind, not yet.
        Do("wait 0.5");
        // The milk is already gone and the barrier not yet.
        Assert.True(milk == null && barrier != null);
        Do("wait 0.25");
        Assert.True(barrier == null);
    }
}
