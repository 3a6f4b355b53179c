/*
 * Pauses a level and handles its back and replay buttons. A click on "back" or Android Escape sets
 * the static is_back_press. While it is set and the game is not over, Update slides the "yes",
 * "no" and "pausedgm" objects into view and broadcasts "pauseads" once per pause. Releasing on
 * "yes" banks the score and loads "select scene". Releasing on "no" sets is_nobtn_press, which
 * slides the objects back out over the following frames. "replay" resets the counters and reloads
 * scene_name. Start reads the sound and music settings from PlayerPrefs.
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class onbackpress : MonoBehaviour
{
    public new Texture2D[] yes_texture = null;

    public new Renderer yes_renderer = null;

    public new Texture2D[] no_texture = null;

    public new Renderer no_renderer = null;

    public new string scene_name = null;

    /// <summary>
    /// Static so other scripts can see the pause; throw_ball_calculation skips all aiming while it
    /// is true.
    /// </summary>
    public static new bool is_back_press = false;

    /// <summary>
    /// Stays true across several frames while the panel slides out; only yes_no_come_back clears
    /// it.
    /// </summary>
    private bool is_nobtn_press = false;

    private int total_score = 0;

    private bool is_sound_on = false;

    private bool is_music_on = false;

    public new AudioClip Soundbtn = null;

    public static new int sceneno = 1;

    /// <summary>
    /// One-shot latch for the "pauseads" broadcast. It is cleared after broadcasting and set again
    /// each frame is_nobtn_press is true, so the next pause broadcasts once more.
    /// </summary>
    public bool pausedbool = true;

    public bool escape = false;

    public onbackpress()
    {
        pausedbool = true;
    }

    public virtual void  Start()
    {
        pausedbool = true;
        is_back_press = false;
        is_nobtn_press = false;
        // A missing key reads as 0, so sound and music are off until some nonzero value has been
        // saved.
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            is_sound_on = false;
        }
        else
        {
            is_sound_on = true;
        }
        if (PlayerPrefs.GetInt("music") == 0)
        {
            is_music_on = false;
        }
        else
        {
            is_music_on = true;
        }
        if (is_music_on == true)
        {
            GetComponent<AudioSource>().Play();
        }
    }

    public virtual void  Update()
    {
        if ((onbackpress.is_back_press == true) && (Shooter.is_game_over == false))
        {
            // Called every frame while paused. yes_no_come_front only shifts objects still at or
            // left of its thresholds, so once moved they stay put.
            yes_no_come_front();
            if (pausedbool == true)
            {
                print("pausedddddddddddddddddddddddddddddddddddddd onnnnnnnnnnnnnnnnnnnnnnnn");
                pausedbool = false;
                GameObject.Find("alladsCallings").gameObject.BroadcastMessage("pauseads", SendMessageOptions.DontRequireReceiver);
            }
        }
        if ((is_nobtn_press == true))
        {
            yes_no_come_back();
            pausedbool = true;
            print("pausedddddddddddddddddddddddddddddddddddddd offffffffffffffffffffffff");
        }
        // Clicks are handled only when a ray from the mouse position hits a collider; a release
        // over empty space leaves the pressed textures unchanged.
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        var hit = default(RaycastHit);
        if (Physics.Raycast(ray.origin, ray.direction, out hit))
        {
            // A press on yes or no only shows pressed texture index 1; the actions happen on
            // release below.
            if ((Input.GetButtonDown("Fire1")))
            {
                if ((hit.collider.tag) == "back")
                {
                    if (is_sound_on == true)
                        GetComponent<AudioSource>().PlayOneShot(Soundbtn);
                    onbackpress.is_back_press = true;
                    Debug.Log("send");
                }
                if ((hit.collider.tag) == "replay")
                {
                    if (is_sound_on == true)
                        GetComponent<AudioSource>().PlayOneShot(Soundbtn);
                    score.total_can_falldown = 0;
                    score.scores = 0;
                    Shooter.total_throw_ball = 0;
                    Application.LoadLevel(scene_name);
                    // Statics outlive the scene load, so setting these after LoadLevel still
                    // affects the reloaded level.
                    Shooter.scoreMultiples = 1;
                    Shooter.levelNo = 1;

                    GameObject.Find("rePlayAds").SendMessage("playAds");
                    Debug.Log("send");
                }
                if ((hit.collider.tag) == "yes")
                {
                    if (is_sound_on == true)
                        GetComponent<AudioSource>().PlayOneShot(Soundbtn);
                    yes_renderer.GetComponent<Renderer>().material.mainTexture = yes_texture[1];
                }
                if ((hit.collider.tag) == "no")
                {
                    if (is_sound_on == true)
                        GetComponent<AudioSource>().PlayOneShot(Soundbtn);
                    no_renderer.GetComponent<Renderer>().material.mainTexture = no_texture[1];
                }
            }
            if (Input.GetButtonUp("Fire1"))
            {
                if ((hit.collider.tag) == "yes")
                {
                    // Keys are "Total Score" joined with sceneno, e.g. "Total Score1". Worked
                    // case: a saved 9900 plus score.scores 250 is stored as 10150, reread, then
                    // clamped to 9999.
                    total_score = PlayerPrefs.GetInt(RuntimeServices.op_Addition("Total Score", sceneno));
                    PlayerPrefs.SetInt(RuntimeServices.op_Addition("Total Score", sceneno), (total_score + score.scores));
                    total_score = PlayerPrefs.GetInt(RuntimeServices.op_Addition("Total Score", sceneno));
                    if ((total_score >= 9999))
                        PlayerPrefs.SetInt(RuntimeServices.op_Addition("Total Score", sceneno), 9999);
                    score.total_can_falldown = 0;
                    score.scores = 0;
                    Shooter.total_throw_ball = 0;
                    Shooter.scoreMultiples = 1;
                    is_nobtn_press = false;
                    Application.LoadLevel("select scene");
                }
                if ((hit.collider.tag) == "no")
                {
                    onbackpress.is_back_press = false;
                    is_nobtn_press = true;
                }
                // Any release over a collider restores both buttons' normal textures. yes_texture
                // and no_texture each need at least two entries.
                yes_renderer.GetComponent<Renderer>().material.mainTexture = yes_texture[0];
                no_renderer.GetComponent<Renderer>().material.mainTexture = no_texture[0];
            }
        }
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                if (is_sound_on == true)
                    GetComponent<AudioSource>().PlayOneShot(Soundbtn);
                // Escape toggles the pause. The first press opens it; the second acts like "no"
                // and starts the slide back.
                if (onbackpress.is_back_press == false)
                    onbackpress.is_back_press = true;
                else
                {
                    onbackpress.is_back_press = false;
                    is_nobtn_press = true;
                }
                // After game over, Escape also resets the counters and leaves for "select scene",
                // after the toggle above has run.
                if (Shooter.is_game_over == true)
                {
                    score.total_can_falldown = 0;
                    score.scores = 0;
                    Shooter.total_throw_ball = 0;
                    Shooter.scoreMultiples = 1;
                    Application.LoadLevel("select scene");
                }
            }
        }
    }

    /// <summary>
    /// Looks the objects up by name on each call. It moves yes and no right by 16 when at or left
    /// of -8.909096, and pausedgm right by 30 when at or left of -30. Trace: yes at -16 moves to 0,
    /// and later calls leave it.
    /// </summary>
    public virtual void  yes_no_come_front()
    {
        if ((GameObject.Find("yes").transform.position.x <= (-8.909096f)))
        {
            Vector3 position = GameObject.Find("yes").transform.position;
            position.x += 16;
            GameObject.Find("yes").transform.position = position;
        }
        if ((GameObject.Find("no").transform.position.x <= (-8.909096f)))
        {
            Vector3 no_position = GameObject.Find("no").transform.position;
            no_position.x += 16;
            GameObject.Find("no").transform.position = no_position;
        }
        if ((GameObject.Find("pausedgm").transform.position.x <= (-30)))
        {
            Vector3 paused_position = GameObject.Find("pausedgm").transform.position;
            paused_position.x += 30;
            GameObject.Find("pausedgm").transform.position = paused_position;
        }
    }

    /// <summary>
    /// Moves yes and no left by 16 while at or right of -16, and pausedgm left by 30 while at or
    /// right of -30. Only pausedgm's else branch clears is_nobtn_press. Trace: pausedgm at 0 goes
    /// to -30, then -60, and the next call clears the flag.
    /// </summary>
    public virtual void  yes_no_come_back()
    {
        if ((GameObject.Find("yes").transform.position.x >= (-16)))
        {
            Vector3 position = GameObject.Find("yes").transform.position;
            position.x -= 16;
            GameObject.Find("yes").transform.position = position;
        }
        if ((GameObject.Find("no").transform.position.x >= (-16)))
        {
            Vector3 no_position = GameObject.Find("no").transform.position;
            no_position.x -= 16;
            GameObject.Find("no").transform.position = no_position;
        }
        if ((GameObject.Find("pausedgm").transform.position.x >= (-30)))
        {
            Vector3 paused_position = GameObject.Find("pausedgm").transform.position;
            paused_position.x -= 30;
            GameObject.Find("pausedgm").transform.position = paused_position;
        }
        else
            is_nobtn_press = false;
    }

    public virtual void  Main()
    {
    }
}
