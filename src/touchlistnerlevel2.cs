/*
 * Counts spider taps for level 2. Update casts a ray from a single touch, and each spawned spider
 * it hits plays its hit animation, gets a spark and is destroyed after a second. Each hit also
 * lowers numb, the remaining count shown in two texts. Once numb reaches zero, the end block in
 * the same Update shows the menu and victory panels, raises the static alldestroyL2 flag and
 * disables this object. On the first clear only, it also unlocks level 3 and adds 25 saved coins.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

[Serializable]
public class touchlistnerlevel2 : MonoBehaviour
{
    public Text cointext;
    public Text rwdtext;
    [FormerlySerializedAs("cns")]
    public int coinsEarned;

    public Transform victory;

    public Transform menu;

    /// <summary>
    /// Static, so it outlives this instance and a scene reload; Start clears it so a replay doesn't
    /// begin already finished.
    /// </summary>
    [NonSerialized]
    public static bool alldestroyL2;

    [FormerlySerializedAs("c")]
    public Transform spawnedSpark;

    public Transform spark;

    /// <summary>
    /// Guards the end block so it runs once, even though Update checks it every frame.
    /// </summary>
    public bool called;

    public Text textSce;

    public Text textSce2;

    public RaycastHit hit;

    private Ray ray;

    [FormerlySerializedAs("aud")]
    public AudioClip hitSound;

    /// <summary>
    /// Spiders left to tap; Start sets it to 20 and each counted tap lowers it by one.
    /// </summary>
    public int numb;

    public touchlistnerlevel2()
    {
    }

    public virtual void Start()
    {
        cointext.text = string.Empty + PlayerPrefs.GetInt("coin", 0);
        rwdtext.text = "0";
        Debug.Log("previous coins =" + PlayerPrefs.GetInt("coin", 0));
        numb = 20;
        textSce.text = string.Empty + numb;
        textSce2.text = string.Empty + numb;
        alldestroyL2 = false;
        called = false;
    }

    public virtual void Update()
    {
        // Exactly one touch is required, so two-finger input does nothing.
        if (Input.touchCount == 1)
        {
        ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
        if (Physics.Raycast(ray, out hit) && (hit.transform.name.StartsWith("spider_myOldOne")))
        {
            // Requiring the Began phase means a held finger counts once, the "(Clone)" suffix
            // limits hits to spawned spiders, not the scene template, and a spider already hit
            // (its spider script disabled) counts no more.
            if (Input.GetTouch(0).phase == TouchPhase.Began && (hit.transform.name.EndsWith("(Clone)")) && hit.transform.GetComponent<spider>().enabled)
            {
                hit.transform.GetComponent<Animation>().CrossFade("hit2");
                hit.transform.GetComponent<spider>().enabled = false;
                spawnedSpark = (Transform) UnityEngine.Object.Instantiate(spark, new Vector3(hit.transform.position.x, hit.transform.position.y, hit.transform.position.z), Quaternion.Euler(0, 0, 0));
                spawnedSpark.gameObject.active = true;
                // The one-second delay leaves time for the hit2 cross-fade before the spider
                // disappears.
                UnityEngine.Object.Destroy(hit.transform.gameObject, 1);
                // The else branch runs only when a spider is hit with the count already at zero.
                if (numb > 0)
                {
                    this.transform.GetComponent<AudioSource>().PlayOneShot(hitSound);
                    numb--;
                    textSce.text = string.Empty + numb;
                    textSce2.text = string.Empty + numb;
                }
                else
                {
                    this.menu.gameObject.active = true;
                    victory.gameObject.active = true;
                    if (PlayerPrefs.GetInt("lvl", 0) < 3)
                    {
                        //for next level activation
                        PlayerPrefs.SetInt("lvl", 3);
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
            alldestroyL2 = true;
            this.transform.gameObject.active = false;
            this.menu.gameObject.active = true;
            victory.gameObject.active = true;
            // Reward only when the stored lvl is below 3: lvl 2 with 40 coins becomes lvl 3 with
            // 65, while a replay finds lvl 3, earns nothing and leaves the reward text at 0.
            if (PlayerPrefs.GetInt("lvl", 0) < 3)
            {
                //for next level activation
                PlayerPrefs.SetInt("lvl", 3);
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
