/*
 * Turns a drag on the ball into throw settings. Pressing on a "newball" collider sets the static
 * islaunch_ball. While it is set, each frame moves "new_ball" to the ray's hit x when over
 * "newball", spins it by the direction x moved, and adds to timer. On the first idle frame after
 * release, set_speedandpower turns that hold time into the static definespeed, definepower and
 * timer_for_next_ball, then zeroes timer. On later idle frames timer is 0, so they fall back to
 * the shortest-hold values. Nothing runs while onbackpress.is_back_press is true or the ray hits
 * nothing.
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class throw_ball_calculation : MonoBehaviour
{
    /// <summary>
    /// Hold time of the current drag in seconds; it grows only on dragging frames where the ray
    /// hits something.
    /// </summary>
    private new float timer = 0.0f;

    public static new bool islaunch_ball = false;

    public static new float definespeed = 0.0f;

    public static new float definepower = 0.0f;

    public static new float timer_for_next_ball = 0.0f;

    public new float speed = 25;

    public new float power = 140;
    public static new int click = 0;
    public new AudioClip swapslow = null;
    public new AudioClip swapmediumslow = null;
    public new AudioClip swapfast = null;
    public new AudioClip swapmediumfast = null;
    public new float rotationSpeed = 100;

    /// <summary>
    /// Previous frame's hit x, compared with the current one to pick the spin direction.
    /// </summary>
    public new float hittingbb = 0.0f;

    public virtual void  Start()
    {
        timer = 0;
        islaunch_ball = false;
    }

    public virtual void  Update()
    {
        if (onbackpress.is_back_press == false)
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            var hit = default(RaycastHit);
            if (Physics.Raycast(ray.origin, ray.direction, out hit))
            {
                if (islaunch_ball == true)
                {
                    timer += Time.deltaTime;
                    if ((hit.collider.tag) == "newball")
                    {
                        Vector3 ball_position = GameObject.Find("new_ball").transform.position;
                        ball_position.x = hit.point.x;
                        GameObject.Find("new_ball").transform.position = ball_position;
                    }
                    float hit_x = hit.point.x;
                    Debug.Log(RuntimeServices.op_Addition("hitting", hit_x));
                    // Both tests include equality, so an unchanged x applies +rotation then
                    // -rotation, for no net spin.
                    if ((hit_x >= hittingbb))
                        GameObject.Find("new_ball").transform.Rotate(new Vector3(0, 0, rotationSpeed * Time.deltaTime));
                    if ((hit_x <= hittingbb))
                        GameObject.Find("new_ball").transform.Rotate(new Vector3(0, 0, -rotationSpeed * Time.deltaTime));
                    hittingbb = hit.point.x;
                    Debug.Log(RuntimeServices.op_Addition("hittingbb", hittingbb));
                }
                else
                {
                    // Reached on every idle frame, not just once. It reads the finished drag's
                    // timer before resetting it to 0.
                    set_speedandpower();
                    timer = 0;
                }
                if ((Input.GetButtonDown("Fire1")))
                {
                    if ((hit.collider.tag) == "newball")
                    {
                        // Counts every press that starts on the ball; this class never resets it.
                        click++;
                        islaunch_ball = true;
                    }
                }
                if ((Input.GetButtonUp("Fire1")))
                {
                    // Release over the ball or its stand ends the drag at once.
                    if ((((hit.collider.tag) == "newball") || ((hit.collider.tag) == "ball_stand")))
                    {
                        islaunch_ball = false;
                    }
                }
                // A release elsewhere is left to Shooter.throw_stone; one that nothing took (the
                // level is over or the next-scene window is open) ends the drag the frame after.
                else if (!Input.GetButton("Fire1"))
                {
                    islaunch_ball = false;
                }
            }
        }
    }

    /// <summary>
    /// Maps hold time to one of six buckets with inclusive upper bounds; longer holds give lower
    /// power, higher speed and a longer timer_for_next_ball. Example: timer 0.8 falls in (0.7,
    /// 0.9], giving 1, 100 and 30.
    /// </summary>
    public virtual void  set_speedandpower()
    {
        if ((timer <= 0.5f))
        {
            timer_for_next_ball = 0.5f;
            definepower = 250;
            definespeed = 15;
        }
        else if ((((timer > 0.5f)) && (((timer <= 0.7f)))))
        {
            timer_for_next_ball = 0.8f;
            definepower = 140;
            definespeed = 25;
        }
        else if ((((timer > 0.7f)) && (((timer <= 0.9f)))))
        {
            timer_for_next_ball = 1;
            definepower = 100;
            definespeed = 30;
        }
        else if ((((timer > 0.9f)) && (((timer <= 1.2f)))))
        {
            timer_for_next_ball = 1.2f;
            definepower = 60;
            definespeed = 40;
        }
        else if ((((timer > 1.2f)) && (((timer <= 1.5f)))))
        {
            timer_for_next_ball = 1.5f;
            definepower = 45;
            definespeed = 60;
        }
        else if ((((timer > 1.5f))))
        {
            timer_for_next_ball = 2;
            definepower = 32;
            definespeed = 80;
        }
    }

    public virtual void  Main()
    {
    }
}
