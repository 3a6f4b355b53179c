/*
 * Builds every scene in code and registers each builder with the engine under the names that
 * LoadLevel accepts; the engine runs a builder at the end of the frame that asked for it. The
 * helpers below create an object and give it a tag, a collider box, a textured renderer or a GUI
 * texture. They return what callers wire into the scripts' fields. Creation order matters, because
 * the engine starts and updates behaviours in scene order and GameObject.Find returns the newest
 * match. Objects taken out with leave_scene are kept as prefabs, so while out they neither update
 * nor stop a raycast.
 */
using System;
using UnityEngine;

/// <summary>
/// The game's scenes, built in code as the editor would have saved them: each object the scripts
/// find by name or tag, with the fields the inspector sets. Art and sounds are blank placeholders
/// named for what they show.
/// </summary>
public static class scenes
{
    public static void register()
    {
        Application.platform = RuntimePlatform.Android;
        Engine.add_scene("mainmenu", main_menu);
        Engine.add_scene("select_scene", select_scene);
        // Both spellings load the same builder, so a script may ask for either.
        Engine.add_scene("select scene", select_scene);
        for (int n = 1; n <= 4; n++)
        {
            // A fresh copy on each pass: the lambdas capture it, whereas capturing n itself would
            // give every scene the value 5 once the loop ends.
            int scene_no = n;
            Engine.add_scene("scene" + scene_no, () => level(scene_no));
        }
        Engine.add_scene("levelfailed", level_failed_screen);
    }

    static void main_menu()
    {
        string[] names = { "play", "moregames", "gift" };
        for (int i = 0; i < names.Length; i++)
        {
            // Buttons stack downward 15 units apart: y is 20, 5 and -10 for play, moregames and
            // gift.
            GameObject g = make(names[i], 0, 20 - 15 * i, 0);
            mainmenu_btns button = g.AddComponent<mainmenu_btns>();
            button.buttonName = names[i];
            button.gui_texture = gui(g, names[i], 20, 10);
            // normalTexture holds the very Texture2D the GUITexture starts with; the rollover
            // texture is a separate object named with "_over".
            button.normalTexture = button.gui_texture.texture;
            button.rollOverTexture = new Texture2D(names[i] + "_over");
            button.beep = new AudioClip("beep");
        }
    }

    static void select_scene()
    {
        // Both arrows get this one preview in select_scene_gui_texture, each with its own array of
        // scene_picture_1 to scene_picture_3.
        GUITexture preview = gui(make("preview", 0, 10, 0), "scene_picture_1", 40, 20);
        foreach (string name in new[] { "leftarrow", "rightarrow" })
        {
            GameObject g = make(name, name == "leftarrow" ? -30 : 30, 10, 0);
            leftandrightarrow arrow = g.AddComponent<leftandrightarrow>();
            arrow.buttonName = name;
            arrow.gui_texture = gui(g, name, 10, 10);
            arrow.normalTexture = arrow.gui_texture.texture;
            arrow.rollOverTexture = new Texture2D(name + "_over");
            arrow.select_scene_gui_texture = preview;
            arrow.scenes = textures("scene_picture_", 1, 3);
            arrow.beep = new AudioClip("beep");
        }
    }

    /// <summary>
    /// One level layout for scenes 1 to 4. shooter1 is made before shooter, so that a release on
    /// the ball or its stand disarms the throw before Shooter reads it.
    /// </summary>
    static void level(int scene_no)
    {
        string scene_name = "scene" + scene_no;
        make("shooter1", 0, 0, -60).AddComponent<throw_ball_calculation>();

        // new_ball's renderer is kept as ball_model and handed below to both Shooter and the ball
        // prefab's relaunch_ball, so they hold one shared Renderer.
        GameObject new_ball = make("new_ball", 0, 5, -50, "newball");
        box(new_ball, 4, 4, 4);
        Renderer ball_model = paint(new_ball, "ball");
        new_ball.AddComponent<setballmovements>();
        box(make("ball_stand", 0, 0, -50, "ball_stand"), 10, 4, 4);
        // The ground's tag is what onCollison_enter_can_ checks to count a can as down.
        box(make("ground", 0, -20, 0, "ground"), 200, 2, 200);

        for (int i = 1; i <= 3; i++)
        {
            // Cans stand at x -10, 0 and 10 (10 * i - 20), all at z 50 with the tag "can".
            GameObject can = make("can" + i, 10 * i - 20, 20, 50, "can");
            box(can, 4, 8, 4);
            paint(can, "can");
            can.AddComponent<Rigidbody>();
            can.AddComponent<onCollison_enter_can_>();
        }
        GameObject explosive = make("explosion_can", 25, 20, 50, "Explosion_can");
        box(explosive, 4, 8, 4);
        paint(explosive, "explosive_can");
        explosive.AddComponent<Rigidbody>();
        onCollison_enter_explosion_ blast = explosive.AddComponent<onCollison_enter_explosion_>();
        blast.power = 500;
        blast.radius = 20;
        // Effect objects leave the scene at once, so they are kept without being updated or hit by
        // raycasts.
        blast.particals_system = new GameObject("explosion_effect").leave_scene().transform;
        blast.ob_partical_position = explosive.transform;

        GameObject extra = make("extra", -25, 20, 50, "extra");
        box(extra, 4, 4, 4);
        paint(extra, "extra_chance");
        extra.AddComponent<Rigidbody>();
        onCollison_enter_extra_chance_ chance = extra.AddComponent<onCollison_enter_extra_chance_>();
        chance.particals_system = new GameObject("extra_effect").leave_scene().transform;
        chance.ob_partical_position = extra.transform;
        chance.ExtraEffect = new GameObject("extra_rising_effect").leave_scene().AddComponent<Rigidbody>();

        GameObject board = make("score_board", -40, 60, 90);
        score board_score = board.AddComponent<score>();
        board_score.sceneNo = scene_no;
        board_score.best_score_text = board.AddComponent<TextMesh>();
        // Six textures, balls_used_0 to balls_used_5, one for each count of throws, which
        // score.throw_stone indexes with Shooter.total_throw_ball.
        board_score.throw_ball_texture = textures("balls_used_", 0, 5);
        board_score.throw_ball_renderer = paint(board, "balls_used_0");

        GameObject failed = make("levelfailed", 40, 30, -55);
        // Hidden until levelfailed_window.play turns the renderer on.
        paint(failed, "level_failed_panel").enabled = false;
        levelfailed_window failed_window = failed.AddComponent<levelfailed_window>();
        // child places these at (40, 35, -55) and (40, 25, -55), since the offset is added to the
        // panel's position.
        failed_window.best_score_text = child(failed, "levelfailed_best", 0, 5).AddComponent<TextMesh>();
        failed_window.total_score_text = child(failed, "levelfailed_total", 0, -5).AddComponent<TextMesh>();
        paint(make("newrecord", 0, 70, 70), "new_record");

        GameObject yes = make("yes", -20, 40, -58, "yes");
        box(yes, 8, 6, 2);
        // A box of depth 2 at z -58 puts its front face at -59, which Physics.Raycast uses to pick
        // the nearest box under the pointer.
        GameObject no = make("no", -20, 30, -58, "no");
        box(no, 8, 6, 2);
        paint(make("pausedgm", -40, 50, -58), "paused");
        box(make("back", 45, 60, -58, "back"), 8, 6, 2);
        box(make("replay", 45, 50, -58, "replay"), 8, 6, 2);
        GameObject menu = make("pause_menu", 0, 0, -60);
        menu.AddComponent<AudioSource>().clip = new AudioClip("music");
        onbackpress pause = menu.AddComponent<onbackpress>();
        pause.yes_texture = textures("yes_", 0, 1);
        pause.yes_renderer = paint(yes, "yes_0");
        pause.no_texture = textures("no_", 0, 1);
        pause.no_renderer = paint(no, "no_0");
        pause.scene_name = scene_name;
        pause.Soundbtn = new AudioClip("button");
        make("alladsCallings", 0, 0, 0).AddComponent<ads_calls>();
        make("rePlayAds", 0, 0, 0).AddComponent<ads_calls>();

        // Made after every other object that stays in the scene, so its Start and Update run after
        // theirs in each frame.
        GameObject shooter_object = make("shooter", 0, 5, -50);
        shooter_object.AddComponent<AudioSource>();
        Shooter shooter = shooter_object.AddComponent<Shooter>();
        shooter.levelToLoad = scene_name;
        shooter.sceneNo = scene_no;
        shooter.total_box = 3;
        shooter.simple_ball_texture = new Texture2D("ball");
        shooter.final_ball_texture = new Texture2D("final_ball");
        shooter.ballModel = ball_model;
        shooter.swapslow = new AudioClip("swing_slow");
        shooter.swapmediumslow = new AudioClip("swing_medium_slow");
        shooter.swapfast = new AudioClip("swing_fast");
        shooter.swapmediumfast = new AudioClip("swing_medium_fast");
        shooter.Level_completed = new AudioClip("level_completed");
        shooter.Level_failed = new AudioClip("level_failed");
        shooter.LevelnoTexture = textures("tally_", 1, 5);
        shooter.levelnoObject = new GameObject("level_tile");
        paint(shooter.levelnoObject.leave_scene(), "tally_1");
        shooter.handHelpObject = new GameObject("hand_hint");
        paint(shooter.handHelpObject.leave_scene(), "hand");

        GameObject ball = new GameObject("ball");
        // The "launcher" tag is what a can checks when the thrown ball hits it.
        ball.tag = "launcher";
        paint(ball, "ball");
        shooter.projectile = ball.AddComponent<Rigidbody>();
        relaunch_ball landing = ball.AddComponent<relaunch_ball>();
        landing.ballTexture = shooter.simple_ball_texture;
        landing.ballFinalTexture = shooter.final_ball_texture;
        landing.BallRenderer = ball_model;
        // Taken out so that only copies made by Instantiate, named "ball(Clone)", play in the
        // scene.
        ball.leave_scene();

        GameObject window = new GameObject("nextscene_window");
        paint(window, "next_scene_window");
        window.AddComponent<nextsceneplayscenewindow>();
        box(child(window, "playnextscene", -6, -4, "playnextscene"), 8, 4, 2);
        box(child(window, "notnow", 6, -4, "notnow"), 8, 4, 2);
        // leave_scene takes the two tagged child buttons out along with the window.
        shooter.nextscene_window_open = window.leave_scene();
    }

    static void level_failed_screen()
    {
        GameObject g = make("replay_button", 0, 0, 0);
        levelfailed replay = g.AddComponent<levelfailed>();
        // Replay always loads scene1, whichever level failed.
        replay.levelToLoad = "scene1";
        replay.replay = gui(g, "replay", 20, 10);
        replay.normalTexture = replay.replay.texture;
        replay.rollOverTexture = new Texture2D("replay_over");
        replay.beep = new AudioClip("beep");
    }

    static GameObject make(string name, float x, float y, float z, string tag = "Untagged")
    {
        GameObject g = new GameObject(name);
        g.tag = tag;
        g.transform.position = new Vector3(x, y, z);
        return g;
    }

    static GameObject child(GameObject parent, string name, float x, float y, string tag = "Untagged")
    {
        // The child is placed at (x, y, 0) first and then parented; the stub's parent setter keeps
        // localPosition, so that becomes an offset from the parent.
        GameObject g = make(name, x, y, 0, tag);
        g.transform.parent = parent.transform;
        return g;
    }

    static void box(GameObject g, float width, float height, float depth)
    {
        // size holds full extents: Physics.Raycast puts the front face at z minus half the depth.
        g.AddComponent<Collider>().size = new Vector3(width, height, depth);
    }

    static Renderer paint(GameObject g, string texture)
    {
        Renderer renderer = g.AddComponent<Renderer>();
        renderer.material.mainTexture = new Texture2D(texture);
        return renderer;
    }

    static GUITexture gui(GameObject g, string texture, float width, float height)
    {
        GUITexture gui_texture = g.AddComponent<GUITexture>();
        gui_texture.texture = new Texture2D(texture);
        gui_texture.size = new Vector3(width, height, 0);
        return gui_texture;
    }

    static Texture2D[] textures(string name, int first, int last)
    {
        // The range is inclusive: textures("tally_", 1, 5) makes five textures, named tally_1 to
        // tally_5.
        Texture2D[] list = new Texture2D[last - first + 1];
        for (int i = 0; i < list.Length; i++)
            list[i] = new Texture2D(name + (first + i));
        return list;
    }
}
