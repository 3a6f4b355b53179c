/*
 * Runs a scene-picker arrow button. A click release steps a selection index up or down within 0..2
 * and shows the matching preview from scenes in select_scene_gui_texture. The index is kept in
 * PlayerPrefs under "current_scene_index", so every arrow using that key moves the same selection.
 * Hover and touch input only swap the button's own normal and rollover textures. Update also quits
 * on Escape under Android.
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class leftandrightarrow : MonoBehaviour
{
    public new string buttonName = null;

    public new Texture2D normalTexture = null;

    public new Texture2D rollOverTexture = null;

    public new GUITexture gui_texture = null;

    public new Texture2D[] scenes = null;

    public new GUITexture select_scene_gui_texture = null;

    public new AudioClip beep = null;

    /// <summary>
    /// Only a working copy; the PlayerPrefs key is what the left and right arrows share.
    /// </summary>
    private new int current_scene_index = 0;

    public static new int selected_scene_index = 0;

    public virtual void  Start()
    {
        current_scene_index = 0;
        // Each arrow's Start writes 0, so the picker opens on the first scene whatever a previous
        // session stored.
        PlayerPrefs.SetInt("current_scene_index", current_scene_index);
    }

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
        select_scene();
    }

    public virtual void  select_scene()
    {
        // Read back from PlayerPrefs rather than trusting the field, because the other arrow may
        // have changed the index since this one last ran.
        current_scene_index = PlayerPrefs.GetInt("current_scene_index");
        if ((buttonName == "rightarrow"))
        {
            current_scene_index++;
            // Clamps at the top: from 2 a right press gives 3, which is set back to 2. scenes
            // therefore needs at least three entries.
            if ((current_scene_index > 2))
                current_scene_index = 2;
            PlayerPrefs.SetInt("current_scene_index", current_scene_index);
            Debug.Log(RuntimeServices.op_Addition("right  = ", current_scene_index));
        }
        if ((buttonName == "leftarrow"))
        {
            current_scene_index--;
            if ((current_scene_index < 0))
                current_scene_index = 0;
            PlayerPrefs.SetInt("current_scene_index", current_scene_index);
            Debug.Log(RuntimeServices.op_Addition("left  = ", current_scene_index));
        }
        // Runs for any buttonName, so a name matching neither arrow just redisplays the stored
        // index.
        select_scene_gui_texture.texture = scenes[current_scene_index];
    }

    public virtual void  Update()
    {
        if ((Input.touchCount > 0))
        {
            // Touches only change the texture. Began shows rollover, while Ended and Moved over
            // the button both restore the normal one.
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
