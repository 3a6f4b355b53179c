using System;
using UnityEngine;

/// <summary>
/// Next scene window: its child buttons, tagged "playnextscene" and "notnow", either save the run's
/// score and open the next scene, or close the window so the level goes on.
/// </summary>
[System.Serializable]
public class nextsceneplayscenewindow : MonoBehaviour
{
    /// <summary>
    /// The scene offered; Shooter sets it to its own scene number plus one.
    /// </summary>
    public static int sceneno = 2;

    public virtual void  Update()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        var hit = default(RaycastHit);
        if (Physics.Raycast(ray.origin, ray.direction, out hit) && Input.GetButtonUp("Fire1"))
        {
            if ((hit.collider.tag) == "playnextscene")
            {
                // Saved under the scene just played and capped at 9999, as the pause menu's "yes"
                // does.
                int total_score = PlayerPrefs.GetInt("Total Score" + (sceneno - 1)) + score.scores;
                if ((total_score >= 9999))
                    total_score = 9999;
                PlayerPrefs.SetInt("Total Score" + (sceneno - 1), total_score);
                score.total_can_falldown = 0;
                score.scores = 0;
                Shooter.total_throw_ball = 0;
                Shooter.scoreMultiples = 1;
                Shooter.levelNo = 1;
                Shooter.not_now_open_scene = false;
                Application.LoadLevel("scene" + sceneno);
            }
            if ((hit.collider.tag) == "notnow")
            {
                Shooter.not_now_open_scene = false;
                UnityEngine.Object.Destroy(gameObject);
            }
        }
    }
}
