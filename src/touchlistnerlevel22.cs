/*
 * Runs a 25-spider tap level. A single touch that begins on a spawned spider plays its hit
 * animation, spawns a spark, destroys the spider after a second and lowers numb, which both count
 * texts show. At zero, Update ends the level once, guarded by called: it raises
 * touchlistnerlevel2.alldestroyL2, disables this object and shows the menu and victory panels. If
 * the saved lvl is below 23, it also sets lvl to 23 and adds 25 coins.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

[Serializable]
public class touchlistnerlevel22 : MonoBehaviour
{
    public Text cointext;
    public Text rwdtext;
    [FormerlySerializedAs("cns")]
    public int coinsEarned;

    public Transform victory;

    public Transform menu;

    /// <summary>
    /// Shares its name with the level-2 field, which is the one the spiders read and so the one
    /// this class sets; this separate static is left unused.
    /// </summary>
    [NonSerialized]
    public static bool alldestroyL2;

    [FormerlySerializedAs("c")]
    public Transform spawnedSpark;

    public Transform spark;

    public bool called;

    public Text textSce;

    public Text textSce2;

    public RaycastHit hit;

    private Ray ray;

    [FormerlySerializedAs("aud")]
    public AudioClip hitSound;

    /// <summary>
    /// Spiders still to tap, set to 25 in Start; it falls only through counted hits.
    /// </summary>
    public int numb;

    public touchlistnerlevel22()
    {
    }

    public virtual void Start()
    {
        cointext.text = string.Empty + PlayerPrefs.GetInt("coin", 0);
        rwdtext.text = "0";
        Debug.Log("previous coins =" + PlayerPrefs.GetInt("coin", 0));
        numb = 25;
        textSce.text = string.Empty + numb;
        textSce2.text = string.Empty + numb;
        // Clears the level-2 flag, since a static survives a scene reload and would otherwise
        // start the level already marked done.
        touchlistnerlevel2.alldestroyL2 = false;
        called = false;
    }

    public virtual void Update()
    {
        if (Input.touchCount == 1)
        {
        // A ray from the camera through the touch point picks the object under the finger.
        ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
        if (Physics.Raycast(ray, out hit) && (hit.transform.name.StartsWith("spider_myOldOne")))
        {
            // Began phase counts a tap once; "(Clone)" limits hits to spawned spiders; a spider
            // already hit (its spider script disabled) counts no more.
            if (Input.GetTouch(0).phase == TouchPhase.Began && (hit.transform.name.EndsWith("(Clone)")) && hit.transform.GetComponent<spider>().enabled)
            {
                hit.transform.GetComponent<Animation>().CrossFade("hit2");
                hit.transform.GetComponent<spider>().enabled = false;
                // The spark copy appears at the spider's position with no rotation; activating it
                // makes it show even if the template is kept inactive.
                spawnedSpark = (Transform) UnityEngine.Object.Instantiate(spark, new Vector3(hit.transform.position.x, hit.transform.position.y, hit.transform.position.z), Quaternion.Euler(0, 0, 0));
                spawnedSpark.gameObject.active = true;
                UnityEngine.Object.Destroy(hit.transform.gameObject, 1);
                if (numb > 0)
                {
                    // The hit sound plays from this object's AudioSource, and only for counted
                    // hits.
                    this.transform.GetComponent<AudioSource>().PlayOneShot(hitSound);
                    numb--;
                    textSce.text = string.Empty + numb;
                    textSce2.text = string.Empty + numb;
                }
                else
                {
                    this.menu.gameObject.active = true;
                    victory.gameObject.active = true;
                    // Handles a hit that lands with the count already at zero, using the same
                    // unlock check as the end block.
                    if (PlayerPrefs.GetInt("lvl", 0) < 23)
                    {
                        //for next level activation
                        PlayerPrefs.SetInt("lvl", 23);
                        rwdtext.text = "25+";
                        coinsEarned = PlayerPrefs.GetInt("coin", 0);
                        coinsEarned += 25;
                        PlayerPrefs.SetInt("coin", coinsEarned);
                        cointext.text = string.Empty + coinsEarned;
                    }
                }
            }
        }
        }

        if (numb == 0 && !called)
        {
            called = true;
            touchlistnerlevel2.alldestroyL2 = true;
            // Disabling this object stops further Update calls, so no more taps are counted.
            this.transform.gameObject.active = false;
            this.menu.gameObject.active = true;
            victory.gameObject.active = true;
            // First clear only: lvl 22 with 10 coins becomes lvl 23 with 35, while a replay at lvl
            // 23 or above gets nothing and the reward text stays 0.
            if (PlayerPrefs.GetInt("lvl", 0) < 23)
            {
                //for next level activation
                PlayerPrefs.SetInt("lvl", 23);
                rwdtext.text = "25+";
                coinsEarned = PlayerPrefs.GetInt("coin", 0);
                coinsEarned += 25;
                PlayerPrefs.SetInt("coin", coinsEarned);
                cointext.text = string.Empty + coinsEarned;
            }
        }
    }

    public virtual void Main()
    {
    }
}
