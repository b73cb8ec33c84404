/*
 * Decides fail or finish from the player's trigger contacts while tracking whether it rides a
 * moving block. Entering a collider named exactly Cube sets hit and parents outer to it so the
 * player is carried along; leaving that collider undoes both. Touching a BLOCK while hit is false
 * ends the run with a splash. Reaching FINISH shows victory and, on first completion, records
 * level 16 and pays 25 coins.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class hit15temp : MonoBehaviour
{
    public Text cointext;

    public Text rwdtext;

    public Transform button;

    public Transform menu;

    public Transform victory;

    public Transform fallen;

    public Transform spawnedSplash;

    public Transform outer;

    public Transform cam;

    public AudioClip blum;

    public Transform splash;

    /// <summary>
    /// hit is true while riding a Cube or after finishing, and while true it blocks the BLOCK
    /// failure.
    /// </summary>
    public bool hit;

    public virtual void Start()
    {
        cointext.text = string.Empty + PlayerPrefs.GetInt("coin", 0);
        rwdtext.text = "0";
        hit = false;
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider other) {
        // This is an exact name match, unlike the prefix tests below, so a copy named Cube (Clone)
        // does not count as a support.
        if (other.gameObject.name.Equals("Cube"))
        {
            hit = true;
            outer.parent = other.transform;
        }

        // On failure the control button and outer are hidden, and the camera is detached so it
        // stays in place. A splash is dropped one unit below the player.
        if (other.gameObject.name.StartsWith("BLOCK") && !hit)
        {
            button.gameObject.active = false;
            cam.parent = null;
            outer.gameObject.active = false;
            spawnedSplash = (Transform)UnityEngine.Object.Instantiate(splash, new Vector3(transform.position.x,
                transform.position.y - 1, transform.position.z), Quaternion.Euler(0, 0, 0));
            spawnedSplash.gameObject.active = true;
            menu.gameObject.active = true;
            fallen.gameObject.active = true;
        }

        int c = default(int);
        if (other.gameObject.name.StartsWith("FINISH"))
        {
            // Setting hit here means a BLOCK touched after finishing does not show the fail panel
            // over the victory.
            hit = true;
            button.gameObject.active = false;
            menu.gameObject.active = true;
            victory.gameObject.active = true;
            // Coins are paid only while the saved lvl is below 16. For example, coin 20 becomes 45
            // on the first finish.
            if (PlayerPrefs.GetInt("lvl", 0) < 16)
            {
                PlayerPrefs.SetInt("lvl", 16);
                c = default(int);
                rwdtext.text = "25+";
                c = PlayerPrefs.GetInt("coin", 0);
                c += 25;
                PlayerPrefs.SetInt("coin", c);
                cointext.text = string.Empty + c;
            }
        }
    }

    public virtual void OnTriggerExit(Collider other) {
        // Leaving the Cube clears the parenting and hit, so a BLOCK touched afterwards fails the
        // run again.
        if (other.gameObject.name.Equals("Cube"))
        {
            outer.parent = null;
            hit = false;
        }
    }
}
