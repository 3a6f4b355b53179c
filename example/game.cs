/*
 * Drives the game as text: Main builds the scenes through start, then feeds each standard input
 * line to run. It stops when input ends or Application.Quit sets quit_requested. run turns one
 * command into stubbed input or engine calls and then advances one frame, so a command's effects
 * show in that frame. find resolves names for the commands, and describe prints an object's state
 * for show.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: registers the scenes, loads the main menu, and plays the player's commands from
/// standard input, one a line, at 30 frames a second.
/// </summary>
public static class game
{
    public static void Main()
    {
        start();
        string line;
        while (!Application.quit_requested && (line = Console.ReadLine()) != null)
            run(line);
    }

    public static void start()
    {
        // Must come before the load: LoadLevel only accepts names already registered, and the menu
        // is built at the end of the frame that run advances.
        scenes.register();
        run("load mainmenu");
    }

    /// <summary>
    /// Runs one command: load SCENE, point NAME, down, up, touch NAME began|moved|ended,
    /// key Escape|Home, hit NAME NAME, wait SECONDS, pref KEY VALUE or show NAME.
    /// </summary>
    public static void run(string line)
    {
        line = line.Trim();
        if (line == "")
            return;
        // rest keeps everything after the command, so "load select scene" reaches the builder
        // registered under that spaced name.
        string[] words = line.Split(' ');
        string rest = line.Substring(words[0].Length).Trim();
        // Looked up for every command, with an empty name when there is no argument, so the catch
        // can report a missing object.
        GameObject target = find(words.Length > 1 ? words[1] : "");
        try
        {
            switch (words[0])
            {
                case "load":
                    Application.LoadLevel(rest);
                    break;
                case "point":
                    Input.mousePosition = target.transform.position;
                    break;
                case "down":
                    Input.fire1_down = true;
                    break;
                case "up":
                    Input.fire1_up = true;
                    break;
                case "touch":
                    TouchPhase phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), words[2], true);
                    Input.touches = new[] { new Touch { phase = phase, position = target.transform.position } };
                    break;
                case "key":
                    // The key spans two frames: this one sees it held, then the frame after the
                    // switch sees only its release.
                    KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), rest, true);
                    Input.keys_held.Add(key);
                    Engine.frame();
                    Input.keys_released.Add(key);
                    break;
                case "hit":
                    Engine.collide(target, find(words[2]));
                    break;
                case "wait":
                    // This loop runs one frame fewer than the rounded count, since one more frame
                    // follows the switch: "wait 1" gives 30 frames, 29 of them here, and "wait 0"
                    // still gives one.
                    for (int frames = (int)Math.Round(float.Parse(rest, CultureInfo.InvariantCulture) / Engine.frame_time); frames > 1; frames--)
                        Engine.frame();
                    break;
                case "pref":
                    // "pref Total Score1 120" sets the key "Total Score1" to 120; without a value,
                    // LastIndexOf gives -1, Substring throws and the catch reports it.
                    PlayerPrefs.SetInt(rest.Substring(0, rest.LastIndexOf(' ')), int.Parse(words[words.Length - 1]));
                    break;
                case "show":
                    Console.WriteLine(describe(target));
                    break;
                default:
                    Console.WriteLine("unknown command: " + line);
                    // Returns before the frame, so an unknown command does not advance the game.
                    return;
            }
            Engine.frame();
        }
        catch (Exception e)
        {
            Console.WriteLine("can't run '" + line + "': " + (target == null ? "no object named " + (words.Length > 1 ? words[1] : "") : e.Message));
        }
    }

    /// <summary>
    /// The newest object of that name, or else the newest clone of it: "ball" is the newest thrown
    /// ball.
    /// </summary>
    public static GameObject find(string name)
    {
        return GameObject.Find(name) ?? GameObject.Find(name + "(Clone)");
    }

    static string describe(GameObject g)
    {
        string text = g.name + " at " + g.transform.position + " turned " + g.transform.rotation.eulerAngles;
        Renderer renderer = g.GetComponent<Renderer>();
        if (renderer != null)
            text += " texture " + renderer.material.mainTexture?.name + " enabled " + renderer.enabled;
        GUITexture gui_texture = g.GetComponent<GUITexture>();
        if (gui_texture != null)
            text += " texture " + gui_texture.texture?.name + " enabled " + gui_texture.enabled;
        TextMesh text_mesh = g.GetComponent<TextMesh>();
        if (text_mesh != null)
            text += " text \"" + text_mesh.text + "\"";
        Rigidbody body = g.GetComponent<Rigidbody>();
        if (body != null)
            text += " velocity " + body.velocity + " force " + body.force;
        return text;
    }
}
