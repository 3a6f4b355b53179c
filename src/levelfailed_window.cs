using System;
using UnityEngine;

/// <summary>
/// Level failed panel inside a level: Shooter has it show the scene's best and total score and
/// appear, and slides it in with move_level_failed.
/// </summary>
[System.Serializable]
public class levelfailed_window : MonoBehaviour
{
    public TextMesh best_score_text = null;

    public TextMesh total_score_text = null;

    public virtual void  best_score_show()
    {
        best_score_text.text = PlayerPrefs.GetInt("BestScore" + onbackpress.sceneno).ToString();
    }

    public virtual void  totalscore_show()
    {
        total_score_text.text = PlayerPrefs.GetInt("Total Score" + onbackpress.sceneno).ToString();
    }

    /// <summary>
    /// The panel's Renderer is off in the scene until the level fails.
    /// </summary>
    public virtual void  play()
    {
        GetComponent<Renderer>().enabled = true;
    }
}
