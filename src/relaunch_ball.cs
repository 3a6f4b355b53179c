/*
 * Resets the thrown ball when it lands. While Shooter.total_throw_ball is under 5, touching
 * "ground" clears Shooter.is_demand_for_set_position_of_ball, zeroes Shooter.waittimer and sets
 * the ball's texture.
 */
using System;
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class relaunch_ball : MonoBehaviour
{
    public new Texture2D ballTexture = null;

    public new Texture2D ballFinalTexture = null;

    public new Renderer BallRenderer = null;

    public relaunch_ball()
    {
    }

    public virtual void OnCollisionEnter(Collision col)
    {
        if (!((Shooter.total_throw_ball >= 5)))
        {
            if ((col.gameObject.tag == "ground"))
            {
                Shooter.is_demand_for_set_position_of_ball = false;
                Shooter.waittimer = 0;
                // Counts 0 to 3 get ballTexture and count 4 gets ballFinalTexture; at 5 or more,
                // the outer check skips everything.
                if ((Shooter.total_throw_ball < 4))
                    BallRenderer.material.mainTexture = ballTexture;
                else
                    BallRenderer.material.mainTexture = ballFinalTexture;
            }
        }
    }

    public virtual void  Main()
    {
    }
}
