/*
 * Runs the replay button on the failed-level screen. A click release, or a touch that begins on
 * replay, clears score.total_can_falldown, score.scores and Shooter.total_throw_ball, loads
 * levelToLoad and hides this object's GUITexture. The counters are static, so they would carry
 * into the reloaded level unless zeroed first. Under Android, Escape quits and Home reloads the
 * same way.
 */
using System;
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class levelfailed : MonoBehaviour
{
    public new string levelToLoad = null;

    public new Texture2D normalTexture = null;

    public new Texture2D rollOverTexture = null;

    public new GUITexture replay = null;

    public new AudioClip beep = null;

    public virtual void  OnMouseEnter()
    {
        replay.texture = rollOverTexture;
    }

    public virtual void  OnMouseExit()
    {
        replay.texture = normalTexture;
    }

    public virtual void  OnMouseUp()
    {
        // Same reset sequence as the touch and Home paths below; a new counter needs adding to all
        // three.
        score.total_can_falldown = 0;
        score.scores = 0;
        Shooter.total_throw_ball = 0;
        Application.LoadLevel(levelToLoad);
        GetComponent<GUITexture>().enabled = false;
    }

    public virtual void  Update()
    {
        if ((Input.touchCount > 0))
        {
            foreach (Touch touch in Input.touches)
            {
                // Acts on Began, at first contact, unlike the mouse path, which waits for release.
                if ((touch.phase == TouchPhase.Began))
                {
                    if ((replay.HitTest(touch.position) == true))
                    {
                        score.total_can_falldown = 0;
                        score.scores = 0;
                        Shooter.total_throw_ball = 0;
                        Application.LoadLevel(levelToLoad);
                        GetComponent<GUITexture>().enabled = false;
                    }
                }
            }
        }
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKey(KeyCode.Escape))
            {
                Application.Quit();
            }
            else if (Input.GetKey(KeyCode.Home))
            {
                // Home is only checked when Escape is not held, and it reloads without hiding the
                // GUITexture.
                score.total_can_falldown = 0;
                score.scores = 0;
                Shooter.total_throw_ball = 0;
                Application.LoadLevel(levelToLoad);
            }
        }
    }

    public virtual void  Main()
    {
    }
}
