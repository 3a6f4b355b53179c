using System;
using UnityEngine;

/// <summary>
/// The waiting ball; after a throw it goes back where it stood at Start.
/// </summary>
[System.Serializable]
public class setballmovements : MonoBehaviour
{
    /// <summary>
    /// Set by Shooter once the ball is placed again for the next throw.
    /// </summary>
    public static bool is_setposition_of_ball = false;

    private Vector3 start_position;

    public virtual void  Start()
    {
        start_position = transform.position;
    }

    public virtual void  reset_position_of_ball()
    {
        transform.position = start_position;
    }
}
