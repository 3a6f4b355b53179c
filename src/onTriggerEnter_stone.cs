/*
 * Holds an empty collision handler, so collisions reaching it change nothing.
 */
using System;
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class onTriggerEnter_stone : MonoBehaviour
{
    public onTriggerEnter_stone()
    {
    }

    public virtual void OnCollisionEnter(Collision col)
    {
    }

    public virtual void  Main()
    {
    }
}
