using System;
using UnityEngine;

/// <summary>
/// Score board: keeps the run's score and fallen can count, and shows the scene's best score and,
/// as a texture, how many throws are used.
/// </summary>
[System.Serializable]
public class score : MonoBehaviour
{
    /// <summary>
    /// Static so that the cans, Shooter and the menus share one run's score across level loads.
    /// </summary>
    public static int scores = 0;

    public static int total_can_falldown = 0;

    public int sceneNo = 1;

    public TextMesh best_score_text = null;

    public Renderer throw_ball_renderer = null;

    /// <summary>
    /// One texture for each count of throws used, 0 to 5.
    /// </summary>
    public Texture2D[] throw_ball_texture = null;

    public virtual void  Start()
    {
        best_scoreshow();
        throw_stone();
    }

    public virtual void  best_scoreshow()
    {
        best_score_text.text = PlayerPrefs.GetInt("BestScore" + sceneNo).ToString();
    }

    public virtual void  throw_stone()
    {
        throw_ball_renderer.material.mainTexture = throw_ball_texture[Shooter.total_throw_ball];
    }
}
