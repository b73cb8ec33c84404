/*
 * Plays the game-over sequence once, on the first frame where the static over flag is true. It
 * hides an overlay, plays a stand-up animation followed by a queued barking animation on the dog
 * named D, plays the camera rig's down animation, and shows the fail menu.
 */
using System;
using UnityEngine;

[System.Serializable]
public class gameoverlevel2 : MonoBehaviour
{
    public Transform menu;

    public Transform fallen;

    [System.NonSerialized]
    public static bool over;

    public Transform hiddenOverlay;

    public bool flag;

    public Transform pattyPARENT;

    public Transform patty;

    public Transform cameraRig;

    public virtual void Start()
    {
        over = false;
        flag = false;
    }

    public virtual void Update()
    {
        // flag latches after the first run, so the sequence plays once per level even though over
        // stays true. Start clears both.
        if (over && !flag)
        {
            flag = true;
            Debug.Log("gameover");
            hiddenOverlay.gameObject.active = false;
            patty = pattyPARENT.Find("D");
            patty.GetComponent<Animation>().CrossFade("Stund Up");
            cameraRig.GetComponent<Animation>().Play("down");
            // PlayQueued starts Barking after the animations already playing on that component
            // finish.
            patty.GetComponent<Animation>().PlayQueued("Barking");
            menu.gameObject.active = true;
            fallen.gameObject.active = true;
        }
    }
}
