/*
 * Runs a level where the dog collects stars and must avoid rocks. A rock detaches the camera,
 * spawns a splash just above the player, hides the dog and shows the fail menu. Each star is
 * destroyed, sparkles and counts toward 25 for a win. OnTriggerEnter returns IEnumerator, so Unity
 * runs it as a coroutine, which lets the score label update one second after each pickup. A first
 * win records level 21 and pays 25 coins.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class game20 : MonoBehaviour
{
    public Text cointext;

    public Text rwdtext;

    public Transform sparkle;

    public Transform menu;

    public Transform currentEffect;

    public Transform victory;

    public Transform fallen;

    public Text score;

    public Transform dogouter;

    public Transform splash;

    public Transform cam;

    public int starCount;

    public virtual void Start()
    {
        cointext.text = string.Empty + PlayerPrefs.GetInt("coin", 0);
        rwdtext.text = "0";
        starCount = 0;
    }

    public virtual void Update()
    {
    }

    public virtual IEnumerator OnTriggerEnter(Collider other) {
        Debug.Log(other.name);
        if (other.gameObject.name.StartsWith("KILLABLE ROCK")) {
            // The camera is unparented so it is not moved or deactivated along with its former
            // parent when the dog object is hidden.
            cam.parent = null;
            currentEffect = (Transform)UnityEngine.Object.Instantiate(splash, new Vector3(transform.position.x,
                transform.position.y + 0.6f, transform.position.z), Quaternion.Euler(0, 0, 0));
            currentEffect.gameObject.active = true;
            menu.gameObject.active = true;
            fallen.gameObject.active = true;
            Debug.Log("HITTTTTTTTTTTT");
            dogouter.gameObject.active = false;
        }

        if (other.gameObject.name.StartsWith("KILLABLE STAR")) {
            UnityEngine.Object.Destroy(other.gameObject);
            // The count rises before the one-second wait. Each delayed label update therefore
            // writes the value current when it resumes, which may include later pickups.
            ++starCount;
            currentEffect = (Transform)UnityEngine.Object.Instantiate(sparkle, new Vector3(other.transform.position.x, other.transform.position.y,
                other.transform.position.z), Quaternion.Euler(0, 0, 0));
            currentEffect.gameObject.active = true;
            // Stars 1 to 24 update the label after the delay; the 25th skips the wait and wins at
            // once.
            if (starCount < 25)
            {
                yield return new WaitForSeconds(1.0f);
                score.text = string.Empty + starCount;
            } else
            {
                score.text = string.Empty + starCount;
                cam.parent = null;
                dogouter.gameObject.active = false;
                menu.gameObject.active = true;
                victory.gameObject.active = true;
                // Coins are paid only while the saved lvl is below 21. For example, lvl 0 and coin
                // 30 become lvl 21 and coin 55.
                if (PlayerPrefs.GetInt("lvl", 0) < 21)
                {
                    PlayerPrefs.SetInt("lvl", 21);
                    int cns = default(int);
                    rwdtext.text = "25+";
                    cns = PlayerPrefs.GetInt("coin", 0);
                    cns += 25;
                    PlayerPrefs.SetInt("coin", cns);
                    cointext.text = string.Empty + cns;
                }
            }
        }
    }
}
