/*
 * Defines a component whose constructor, Start, Update and Main all do nothing, so attaching it
 * adds no behaviour.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;

[Serializable]
public class EmptyBehaviour : MonoBehaviour
{
    public EmptyBehaviour()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
