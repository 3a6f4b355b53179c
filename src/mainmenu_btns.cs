/*
 * Runs main-menu buttons whose action is picked by buttonName. "play" loads the "select_scene"
 * level, while "moregames" and "gift" open external pages with Application.OpenURL. Hover and
 * touch input only swap between the normal and rollover textures. Update also quits on Escape
 * under Android.
 */
using System;
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class mainmenu_btns : MonoBehaviour
{
    public new string buttonName = null;

    public new Texture2D normalTexture = null;

    public new Texture2D rollOverTexture = null;

    public new GUITexture gui_texture = null;

    public new AudioClip beep = null;

    /// <summary>
    /// Static, so one value is shared by every button instance and is readable by other scripts;
    /// nothing in this class reads it.
    /// </summary>
    public static new bool is_sound_on = true;

    public static new bool is_music_on = true;

    public virtual void  OnMouseEnter()
    {
        gui_texture.texture = rollOverTexture;
    }

    public virtual void  OnMouseExit()
    {
        gui_texture.texture = normalTexture;
    }

    public virtual void  OnMouseUp()
    {
        // Three independent checks; a buttonName matching none of them makes the release do
        // nothing.
        if ((buttonName == "play"))
            Application.LoadLevel("select_scene");
        if ((buttonName == "moregames"))
            Application.OpenURL("https://play.google.com/store/search?q=solnerel&c=apps");
        if ((buttonName == "gift"))
            Application.OpenURL("http://ad.leadboltads.net/show_app_wall?section_id=YOUR_SECTION_ID");
    }

    public virtual void  Update()
    {
        if ((Input.touchCount > 0))
        {
            // Touch never triggers the button actions here, only textures. Began over the button
            // shows rollover; Ended or Moved over it restore the normal texture.
            foreach (Touch touch in Input.touches)
            {
                if ((touch.phase == TouchPhase.Began))
                {
                    if ((gui_texture.HitTest(touch.position) == true))
                    {
                        gui_texture.texture = rollOverTexture;
                    }
                }
                if ((touch.phase == TouchPhase.Ended))
                {
                    if ((gui_texture.HitTest(touch.position) == true))
                    {
                        gui_texture.texture = normalTexture;
                    }
                }
                if ((touch.phase == TouchPhase.Moved))
                {
                    if ((gui_texture.HitTest(touch.position) == true))
                    {
                        gui_texture.texture = normalTexture;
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
        }
    }

    public virtual void  Main()
    {
    }
}
