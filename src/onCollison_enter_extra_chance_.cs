/*
 * Runs a bonus target that gives back throws. When hit by an object tagged "launcher", it spawns a
 * particle clone and lowers Shooter.total_throw_ball by up to two. It then sends "throw_stone" to
 * "score_board", destroys itself and launches an ExtraEffect copy straight up at 100 units per
 * second.
 */
using System;
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class onCollison_enter_extra_chance_ : MonoBehaviour
{
    public new Transform particals_system = null;

    private new Transform theClonedExplosion = null;

    public new Transform ob_partical_position = null;

    public new Rigidbody ExtraEffect = null;

    public onCollison_enter_extra_chance_()
    {
    }

    public virtual void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "launcher")
        {
            theClonedExplosion = (Transform)UnityEngine.Object.Instantiate(particals_system, ob_partical_position.transform.position, Quaternion.Euler(0, 180, 0));
            // Two separately guarded decrements keep the count from going negative: 3 becomes 1, 1
            // becomes 0.
            if ((Shooter.total_throw_ball > 0))
            {
                Shooter.total_throw_ball--;
            }
            if ((Shooter.total_throw_ball > 0))
            {
                Shooter.total_throw_ball--;
            }
            GameObject.Find("score_board").gameObject.SendMessage("throw_stone");
            UnityEngine.Object.Destroy(gameObject);
            // Still runs after Destroy, since destruction waits for the end of the frame.
            Rigidbody Extra_effect = (Rigidbody)UnityEngine.Object.Instantiate(ExtraEffect, ob_partical_position.transform.position, Quaternion.Euler(0, 180, 0));
            Extra_effect.velocity = 100 * new Vector3(0, 1, 0);
        }
    }

    public virtual void  Main()
    {
    }
}
