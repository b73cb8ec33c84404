/*
 * Blinks the inner object without end from Start. ShowBriefly shows it for one second and hides
 * it, ShowAfterDelay waits two seconds and shows it, and RestartCycle starts ShowBriefly again.
 * The object is on for one second and off for two.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

[Serializable]
public class InnerBlinker : MonoBehaviour
{
    public Transform inner;

    public InnerBlinker()
    {
    }

    public virtual void Start()
    {
        StartCoroutine(ShowBriefly());
    }

    public virtual IEnumerator ShowBriefly()
    {
        inner.gameObject.active = true;
        yield return new WaitForSeconds(1);
        inner.gameObject.active = false;
        // Each coroutine starts the next and then finishes, so only one runs at a time and none
        // pile up.
        StartCoroutine(ShowAfterDelay());
    }

    public virtual IEnumerator ShowAfterDelay()
    {
        yield return new WaitForSeconds(2);
        inner.gameObject.active = true;
        RestartCycle();
    }

    public virtual void RestartCycle()
    {
        StartCoroutine(ShowBriefly());
    }

    public virtual void Main()
    {
    }
}
