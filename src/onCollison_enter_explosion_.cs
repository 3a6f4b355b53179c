/*
 * Makes an object explode when hit. When an object tagged "launcher" hits it, it spawns a clone of
 * particals_system at ob_partical_position. It then pushes the rigidbodies of everything tagged
 * "can", "extra", "Explosion_can" and "launcher" away from its own position, and destroys itself.
 * After exploding, it also sets Shooter.is_last_ball_collide_with_any_can when
 * Shooter.total_throw_ball is 5 or more.
 */
using System;
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class onCollison_enter_explosion_ : MonoBehaviour
{
    public new float power = 0.0f;

    public new float radius = 0.0f;

    public new float upModifier = 0.0f;

    public new Transform particals_system = null;

    private new Transform theClonedExplosion = null;

    public new Transform ob_partical_position = null;

    public onCollison_enter_explosion_()
    {
    }

    public virtual void  add_explosion()
    {
        Vector3 explosionPos = transform.position;		//This is the position of the explosion, this script is placed on the gameobject that will explode
        theClonedExplosion = (Transform)UnityEngine.Object.Instantiate(particals_system, ob_partical_position.transform.position, transform.rotation);
        // Targets are gathered by tag from the whole scene, not by distance; AddExplosionForce
        // scales the push by distance and applies none beyond radius. Each tagged object needs a
        // Rigidbody.
        GameObject[] cans = GameObject.FindGameObjectsWithTag("can");
        for (int i = 0; i < cans.Length; i++)
        {
            cans[i].GetComponent<Rigidbody>().AddExplosionForce(power, explosionPos, radius, upModifier);
        }
        GameObject[] extra = GameObject.FindGameObjectsWithTag("extra");
        for (int i = 0; i < extra.Length; i++)
        {
            extra[i].GetComponent<Rigidbody>().AddExplosionForce(power, explosionPos, radius, upModifier);
        }
        GameObject[] explosion_cans = GameObject.FindGameObjectsWithTag("Explosion_can");
        for (int i = 0; i < explosion_cans.Length; i++)
        {
            explosion_cans[i].GetComponent<Rigidbody>().AddExplosionForce(power, explosionPos, radius, upModifier);
        }
        // The thrown ball, tagged "launcher", is pushed by the blast too.
        GameObject[] throwing_balls = GameObject.FindGameObjectsWithTag("launcher");
        for (int i = 0; i < throwing_balls.Length; i++)
        {
            throwing_balls[i].GetComponent<Rigidbody>().AddExplosionForce(power, explosionPos, radius, upModifier);
        }
        // Destroy is deferred to the end of the frame, so OnCollisionEnter still runs its check
        // after add_explosion returns.
        UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "launcher")
        {
            add_explosion();
            // 5 is the same throw count at which relaunch_ball stops resetting the ball.
            if ((Shooter.total_throw_ball >= 5))
            {
                Shooter.is_last_ball_collide_with_any_can = true;
            }
        }
    }

    public virtual void  Main()
    {
    }
}
