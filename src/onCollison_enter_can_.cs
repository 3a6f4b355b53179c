using System;
using UnityEngine;

/// <summary>
/// Plain can: the first time it touches the ground it counts as down and adds the score multiplier
/// to the score.
/// </summary>
[System.Serializable]
public class onCollison_enter_can_ : MonoBehaviour
{
    private bool is_can_falldown = false;

    public virtual void OnCollisionEnter(Collision col)
    {
        if ((col.gameObject.tag == "ground") && !is_can_falldown)
        {
            is_can_falldown = true;
            score.total_can_falldown++;
            score.scores += Shooter.scoreMultiples;
        }
        // From the fifth throw on, a hit on this can is recorded so the last ball is counted as
        // having struck a can.
        if ((col.gameObject.tag == "launcher") && (Shooter.total_throw_ball >= 5))
        {
            Shooter.is_last_ball_collide_with_any_can = true;
        }
    }
}
