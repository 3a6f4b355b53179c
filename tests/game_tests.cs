/*
 * Drives the game through the host's text commands, passing each line to game.run, and checks the
 * outcome in printed output, object positions, saved prefs and static fields. The constructor
 * resets the statics, prefs and mouse position before each test, because static state survives
 * scene loads and would otherwise carry over from the previous test. Tests run one at a time
 * because they share these statics and redirect Console. capture swaps Console.Out for a
 * StringWriter, so each play call returns only what its own commands printed. A test chains
 * several play calls on the same loaded scene, so the order of commands within a test matters.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each thing the player does, played through the example's scenes and commands, then
/// the rules that those rest on.
/// </summary>
public class game_tests
{
    /// <summary>
    /// One throw: press on the ball, hold for 0.6 seconds, move the pointer to can1 and release.
    /// Per the drag-time theory, a 0.6 second drag gives power 140 and speed 25.
    /// </summary>
    const string throw_ball = "point new_ball\ndown\nwait 0.6\npoint can1\nup\n";
    /// <summary>
    /// The fifth throw is the last ball of a level, and it starts the failure wait that several
    /// tests run out.
    /// </summary>
    const string five_throws = throw_ball + throw_ball + throw_ball + throw_ball + throw_ball;

    /// <summary>
    /// Statics outlive scene loads, as in the game: each test starts a new run.
    /// </summary>
    public game_tests()
    {
        scenes.register();
        // Saved best and total scores set by earlier "pref" commands are cleared here, so a test
        // sees only the values it sets.
        PlayerPrefs.DeleteAll();
        Application.quit_requested = false;
        // A y of 1000 lies outside any box of size 1 near the origin, so HitTest misses until a
        // point command moves the pointer.
        Input.mousePosition = new Vector3(0, 1000, 0);
        Shooter.levelNo = 1;
        Shooter.total_throw_ball = 0;
        Shooter.scoreMultiples = 1;
        Shooter.counterz = 0;
        Shooter.is_show_window_nextsceneopen = false;
        Shooter.not_now_open_scene = false;
        Shooter.is_move_levelfailed = false;
        score.scores = 0;
        score.total_can_falldown = 0;
        onbackpress.is_back_press = false;
    }

    static string capture(Action action)
    {
        // The real writer is kept so that it can be put back after the capture.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            // Restoring in finally means an action that throws still gives later tests the real
            // console.
            Console.SetOut(console);
        }
        return output.ToString();
    }

    /// <summary>
    /// Splitting on '\n' leaves an empty last command when the text ends in a newline, as
    /// throw_ball does, and game.run receives that empty line too.
    /// </summary>
    static string play(string commands)
    {
        return capture(() => Array.ForEach(commands.Split('\n'), game.run));
    }

    static Vector3 position(string name)
    {
        return game.find(name).transform.position;
    }

    [Fact]
    public void start_loads_the_main_menu_and_reads_commands_until_input_ends()
    {
        Console.SetIn(new StringReader("point play\nshow play\n"));
        // Main keeps reading from Console.In, set just above, until the two commands run out.
        string output = capture(game.Main);
        Assert.StartsWith("Loaded scene mainmenu", output);
        Assert.Contains("texture play_over", output);
    }

    [Fact]
    public void main_menu_highlights_and_opens_its_buttons()
    {
        play("load mainmenu");
        Assert.Contains("texture play_over", play("point play\nshow play"));
        Assert.Contains("texture play enabled", play("point gift\nshow play"));
        Assert.Contains("texture moregames_over", play("touch moregames began\nshow moregames"));
        Assert.Contains("texture moregames enabled", play("touch moregames ended\nshow moregames"));
        Assert.Contains("OpenURL http://ad.leadboltads.net", play("down\nup"));
        Assert.Contains("OpenURL https://play.google.com", play("point moregames\ndown\nup"));
        Assert.Contains("Loaded scene select_scene", play("point play\ndown\nup"));
        // Escape on the main menu asks the application to quit.
        play("load mainmenu\nkey Escape");
        Assert.True(Application.quit_requested);
    }

    [Fact]
    public void scene_select_arrows_step_the_preview_between_the_first_and_last_picture()
    {
        play("load select_scene");
        Assert.Contains("texture rightarrow_over", play("point rightarrow\nshow rightarrow"));
        // Each press and release on the right arrow moves the preview one picture forward.
        Assert.Contains("texture scene_picture_2", play("down\nup\nshow preview"));
        // Starting from picture 2, two clicks give picture 3 rather than 4, so the preview stops
        // at the last picture.
        Assert.Contains("texture scene_picture_3", play("down\nup\ndown\nup\nshow preview"));
        Assert.Contains("texture scene_picture_2", play("point leftarrow\ndown\nup\nshow preview"));
        // Starting from picture 2, two left clicks stop at picture 1.
        Assert.Contains("texture scene_picture_1", play("down\nup\ndown\nup\nshow preview"));
        Assert.Contains("texture scene_picture_2", play("point rightarrow\ndown\nup\nshow preview"));
        play("point rightarrow\ndown\nup\nload select scene\nwait 0.1");
        Assert.Equal(0, PlayerPrefs.GetInt("current_scene_index"));
        Assert.Contains("Application.Quit", play("key Escape"));
    }

    [Fact]
    public void a_drag_and_release_throws_a_ball_at_the_release_point()
    {
        play("pref sound 1\nload scene1\npoint new_ball\ndown\nwait 0.5");
        // Moving the pointer during the hold makes the ball follow it in x and tilt about z.
        Input.mousePosition = new Vector3(1.5f, 5, 0);
        play("wait 0.1");
        Assert.Equal(1.5f, position("new_ball").x);
        Assert.True(game.find("new_ball").transform.rotation.eulerAngles.z > 0);
        string output = play("point can3\nup\nshow ball");
        Assert.Contains("AudioSource.PlayOneShot swing_medium_slow", output);
        // A 0.6 second drag in total gives speed 25, which is the y of the velocity.
        Assert.Contains("texture ball enabled True velocity (0, 25, 0) force (1400, 2100, 13720)", output);
        Assert.Equal(new Vector3(0, 5, -50), position("new_ball"));
        Assert.Contains("texture balls_used_1", play("show score_board"));
        // Neither a release over the ball nor a release over the stand counts as a throw, so the
        // count stays at 1.
        play("point new_ball\ndown\nwait 0.3\nup\npoint new_ball\ndown\npoint ball_stand\nup");
        Assert.Equal(1, Shooter.total_throw_ball);
        // After four more throws the count is 4, and the ball shown before the fifth throw uses
        // the final-ball texture.
        output = play(throw_ball + throw_ball + throw_ball + throw_ball + "show ball\n" + throw_ball);
        Assert.Contains("texture final_ball", output);
        Assert.Equal(5, Shooter.total_throw_ball);
    }

    [Fact]
    public void a_level_is_cleared_when_all_its_cans_reach_the_ground()
    {
        Shooter.counterz = 10;
        // can1 landing twice scores once, so can1 and can2 together give a score of 2.
        play("pref sound 1\nload scene1\n" + throw_ball + "hit can1 ground\nhit can1 ground\nhit can2 ground");
        Assert.Equal(2, score.scores);
        string output = play("hit can3 ground\nwait 2.8");
        Assert.Contains("AudioSource.PlayOneShot level_completed", output);
        Assert.Contains("ad request: completeads10", output);
        // Clearing the level with a single throw raises the multiplier from 1 to 2.
        Assert.Equal(2, Shooter.scoreMultiples);
        Assert.Equal(1, Shooter.levelNo);
        Assert.Contains("texture tally_2", play("wait 0.3\nshow level_tile"));
        // A cleared level resets the throw count for the next level.
        Assert.Equal(0, Shooter.total_throw_ball);
    }

    [Fact]
    public void the_hand_hint_bobs_on_level_one_and_moves_aside_on_a_drag()
    {
        play("load scene1\nwait 0.1");
        float y = position("hand_hint").y;
        play("wait 0.1");
        Assert.True(position("hand_hint").y > y);
        play("point new_ball\ndown");
        // A press on the ball moves the hint to x 30, out of the way of the drag.
        Assert.Equal(30, position("hand_hint").x);
        Shooter.levelNo = 2;
        play("load scene1\nwait 0.1");
        // From level 2 on, the hint does not appear.
        Assert.Null(game.find("hand_hint"));
    }

    [Fact]
    public void only_a_score_above_the_best_is_a_new_record()
    {
        play("pref BestScore1 1\nload scene1\nhit can1 ground\nwait 0.1");
        // A score of 1 only ties the saved best of 1, so the record sign stays at z 70.
        Assert.Equal(70, position("newrecord").z);
        string output = play("hit can2 ground\nwait 0.1\nshow score_board");
        // A score of 2 beats the best of 1, so the new best is saved and the sign moves.
        Assert.Equal(2, PlayerPrefs.GetInt("BestScore1"));
        Assert.Contains("text \"2\"", output);
        Assert.True(position("newrecord").z > 70);
    }

    [Fact]
    public void five_seconds_after_the_fifth_throw_the_level_fails()
    {
        play("pref sound 1\npref BestScore1 40\npref Total Score1 300\nload scene1\n" + five_throws);
        play("wait 4.8");
        // At 4.8 seconds after the fifth throw the game is not over yet, and 0.3 seconds later it
        // is.
        Assert.False(Shooter.is_game_over);
        string output = play("wait 0.3\nshow levelfailed\nshow levelfailed_best\nshow levelfailed_total");
        Assert.Contains("AudioSource.PlayOneShot level_failed", output);
        Assert.Contains("ad request: failedads", output);
        Assert.Contains("texture level_failed_panel enabled True", output);
        // The failed panel shows the saved best of 40 and the saved total of 300.
        Assert.Contains("text \"40\"", output);
        Assert.Contains("text \"300\"", output);
        float x = position("levelfailed").x;
        play("wait 3");
        Assert.True(position("levelfailed").x < x);
        // The panel slides left and settles at x 1.
        Assert.Equal(1, position("levelfailed").x);
    }

    [Fact]
    public void a_landing_ball_resets_the_failure_wait_until_the_fifth_throw()
    {
        play("load scene1\n" + throw_ball);
        Shooter.waittimer = 4;
        play("hit ball ground");
        // Before the fifth throw, a ball that lands sets the wait back from 4 to 0.
        Assert.Equal(0, Shooter.waittimer);
        play(throw_ball + throw_ball + throw_ball + throw_ball + "wait 2\nhit ball ground");
        // After the fifth throw a landing does not reset the wait, so the 2 seconds already waited
        // remain.
        Assert.True(Shooter.waittimer > 2);
    }

    [Fact]
    public void the_explosive_can_pushes_the_bodies_inside_its_radius_and_goes()
    {
        play("load scene1\n" + five_throws + "hit ball explosion_can");
        Assert.NotNull(game.find("explosion_effect"));
        // can3 lies inside the radius and is pushed in negative x, away from the blast.
        Assert.True(game.find("can3").GetComponent<Rigidbody>().force.x < 0);
        // AddExplosionForce gives no force to a body beyond the radius or at the exact centre, so
        // can2 keeps a zero force.
        Assert.Equal(new Vector3(), game.find("can2").GetComponent<Rigidbody>().force);
        Assert.Null(game.find("explosion_can"));
        Assert.True(Shooter.is_last_ball_collide_with_any_can);
    }

    [Fact]
    public void the_extra_chance_gives_back_two_throws_but_never_below_zero()
    {
        play("load scene1\n" + throw_ball + "hit ball extra");
        // One throw minus the two given back would be -1, so the count stops at 0.
        Assert.Equal(0, Shooter.total_throw_ball);
        string output = play("load scene1\n" + throw_ball + throw_ball + throw_ball + "hit ball extra\nshow score_board\nshow extra_rising_effect");
        // Three throws minus two leave one, which the score board also shows.
        Assert.Equal(1, Shooter.total_throw_ball);
        Assert.Contains("texture balls_used_1", output);
        Assert.Contains("velocity (0, 100, 0)", output);
        Assert.NotNull(game.find("extra_effect"));
        Assert.Null(game.find("extra"));
    }

    [Fact]
    public void the_pause_menu_comes_in_goes_away_saves_and_replays()
    {
        Assert.Contains("AudioSource.Play music", play("pref music 1\nload scene1\nwait 0.1"));
        string output = play("point back\ndown\nup\nwait 0.1");
        Assert.Equal(-4, position("yes").x);
        Assert.Equal(-10, position("pausedgm").x);
        // Splitting on the request text gives two pieces, so pauseads was printed exactly once.
        Assert.Equal(2, output.Split("ad request: pauseads").Length);
        play("point no\ndown\nup\nwait 0.2");
        Assert.Equal(-40, position("pausedgm").x);
        play("key Escape");
        Assert.True(onbackpress.is_back_press);
        play("key Escape");
        // A second Escape turns the back-press flag off again, so the key toggles it.
        Assert.False(onbackpress.is_back_press);
        output = play(throw_ball + "point replay\ndown");
        Assert.Contains("ad request: playAds", output);
        Assert.Contains("Loaded scene scene1", output);
        // Replay reloads scene1 with the throw count back at 0.
        Assert.Equal(0, Shooter.total_throw_ball);
        play(five_throws + "wait 5.2");
        Assert.Contains("Loaded scene select scene", play("key Escape"));
        output = play("pref Total Score1 9998\nload scene1\nhit can1 ground\nhit can2 ground\npoint back\ndown\nup\npoint yes\ndown\nup");
        // A total of 9998 plus a score of 2 would be 10000, so the saved total stops at 9999.
        Assert.Equal(9999, PlayerPrefs.GetInt("Total Score1"));
        Assert.Equal(0, score.scores);
        Assert.Contains("Loaded scene select scene", output);
    }

    [Fact]
    public void the_next_scene_window_opens_at_the_threshold()
    {
        play("pref Total Score1 1998\nload scene1\nhit can1 ground\n" + throw_ball);
        // One can takes the total to 1999, and the window stays shut.
        Assert.Null(game.find("nextscene_window"));
        string output = play("hit can2 ground\n" + throw_ball + throw_ball);
        Assert.Contains("ad request: completeads", output);
        Assert.Equal(2, Shooter.total_throw_ball);
        // After "not now" closes the window, further throws do not reopen it in this level.
        play("point new_ball\ndown\npoint can1\nup\npoint notnow\ndown\nup\npoint can2\ndown\nup\n" + throw_ball);
        Assert.Null(game.find("nextscene_window"));
        Assert.Equal(3, Shooter.total_throw_ball);
        // Clearing the flag lets the window open again on the next throw.
        Shooter.is_show_window_nextsceneopen = false;
        play("pref Total Score1 9998\n" + throw_ball + "point playnextscene\ndown\nup");
        Assert.Equal(9999, PlayerPrefs.GetInt("Total Score1"));
        // Moving to the next scene saves the total, capped at 9999, and resets the throws.
        Assert.Equal(0, Shooter.total_throw_ball);
        Assert.Contains("sceneNo-1]=  4000", play("wait 0.1\n" + throw_ball));
    }

    [Fact]
    public void the_level_failed_screen_replays_by_pointer_touch_and_home_key()
    {
        score.scores = 5;
        Shooter.total_throw_ball = 3;
        string output = play("load levelfailed\npoint replay_button\nshow replay_button\ndown\nup");
        // The replay button shows its highlighted texture while the pointer is over it.
        Assert.Contains("texture replay_over", output);
        Assert.Contains("Loaded scene scene1", output);
        // Replay from the failed screen clears both the score and the throw count.
        Assert.Equal(0, score.scores);
        Assert.Equal(0, Shooter.total_throw_ball);
        Assert.Contains("Loaded scene scene1", play("load levelfailed\ntouch replay_button began"));
        // The Home key replays just as the button does, while Escape quits.
        Assert.Contains("Loaded scene scene1", play("load levelfailed\nkey Home"));
        play("load levelfailed\nkey Escape");
        Assert.True(Application.quit_requested);
    }

    [Theory]
    [InlineData("0.4", 250, 15, "swing_medium_slow")]
    [InlineData("0.6", 140, 25, "swing_medium_slow")]
    [InlineData("0.8", 100, 30, "swing_medium_fast")]
    [InlineData("1.1", 60, 40, "swing_medium_slow")]
    [InlineData("1.4", 45, 60, "swing_medium_slow")]
    [InlineData("1.5", 32, 80, "swing_slow")]
    public void the_drag_time_sets_power_speed_and_swing_sound(string drag, float power, float speed, string sound)
    {
        // Only the hold time varies here. Each row pairs that time with the power, speed and swing
        // sound it produces, and 0.8 seconds is the only row with the fast sound.
        string output = play("pref sound 1\nload scene1\npoint new_ball\ndown\nwait " + drag + "\npoint can1\nup");
        Assert.Equal(power, throw_ball_calculation.definepower);
        Assert.Equal(speed, throw_ball_calculation.definespeed);
        Assert.Contains("PlayOneShot " + sound, output);
    }

    [Fact]
    public void the_multiplier_rises_on_one_throw_up_to_nine_and_resets_on_more()
    {
        play("load scene1\nwait 0.1");
        Shooter shooter = game.find("shooter").GetComponent<Shooter>();
        Shooter.scoreMultiples = 8;
        Shooter.ball_throw_per_level = 1;
        shooter.scores_multiple();
        // The first call lifts the multiplier from 8 to 9, and the second leaves it at 9.
        shooter.scores_multiple();
        Assert.Equal(9, Shooter.scoreMultiples);
        Shooter.ball_throw_per_level = 0;
        shooter.scores_multiple();
        // With no throw in the level, the multiplier stays where it is.
        Assert.Equal(9, Shooter.scoreMultiples);
        Shooter.ball_throw_per_level = 2;
        shooter.scores_multiple();
        // Two throws in one level drop the multiplier back to 1.
        Assert.Equal(1, Shooter.scoreMultiples);
    }

    [Fact]
    public void a_last_ball_on_a_can_waits_ten_seconds_and_a_cleared_level_never_fails()
    {
        play("load scene1\n" + five_throws + "hit ball can1\nwait 9.8");
        Assert.False(Shooter.is_game_over);
        play("wait 0.4");
        // When the last ball lands on a can, the wait is ten seconds, so the level fails only
        // between 9.8 and 10.2 seconds.
        Assert.True(Shooter.is_game_over);
        play("point replay\ndown\nwait 0.1\n" + five_throws + "wait 4.5\nhit can1 ground\nhit can2 ground\nhit can3 ground\nwait 1");
        // All three cans land within the wait, so the level is cleared and never fails.
        Assert.False(Shooter.is_game_over);
    }
}
