/*
 * Scores star pickups and counts hits from side obstacles for one level: the fifteenth star wins
 * and the third hit fails. Both endings freeze the game by setting Time.timeScale to 0, show the
 * menu with the matching panel, and zero both counters. Each hit shakes the camera rig found under
 * the child named D and spawns smoke at the obstacle. A first win records level 27 in PlayerPrefs
 * and pays 25 coins.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class StarLifeLevel : MonoBehaviour
{
    public Text cointext;

    public Text rwdtext;

    public Text life;

    public Text score;

    public Transform menu;

    public Transform victory;

    public Transform fail;

    public int lifeCount;

    public int scoreCount;

    public Transform patty;

    public Transform cameraRig;

    public Transform smoke;

    public Transform STAR;

    public AudioClip hitAUD;

    public AudioClip starSound;

    public virtual void Start()
    {
        cointext.text = string.Empty + PlayerPrefs.GetInt("coin", 0);
        rwdtext.text = "0";
        lifeCount = 0;
        scoreCount = 0;
        // Only the fail panel is hidden here; the victory panel keeps whatever state the scene
        // gives it.
        fail.gameObject.active = false;
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider other) {
        // RED and BLUE objects both count as stars. The touched object is left in place and a STAR
        // copy is spawned at its position.
        if (other.gameObject.name.StartsWith("RED") || other.gameObject.name.StartsWith("BLUE"))
        {
            transform.GetComponent<AudioSource>().PlayOneShot(starSound);
            UnityEngine.Object.Instantiate(STAR, new Vector3(other.transform.position.x,
                other.transform.position.y, other.transform.position.z), Quaternion.Euler(0, 0, 0));
            int c = default(int);
            // Stars one to fourteen take this branch. The fifteenth arrives with scoreCount at 14,
            // is shown as 15, and then wins.
            if (scoreCount < 14)
            {
                scoreCount++;
                Debug.Log("score:" + scoreCount);
                score.text = string.Empty + scoreCount;
            } else
            {
                scoreCount++;
                score.text = string.Empty + scoreCount;
                lifeCount = 0;
                scoreCount = 0;
                // A timeScale of 0 stops time-scaled motion and physics steps, so the scene stays
                // frozen until the scale is set again.
                Time.timeScale = 0;
                menu.gameObject.active = true;
                victory.gameObject.active = true;
                // Coins are paid only while the saved lvl is below 27. For example, coin 0 becomes
                // 25 on the first win.
                if (PlayerPrefs.GetInt("lvl", 0) < 27)
                {
                    PlayerPrefs.SetInt("lvl", 27);
                    c = default(int);
                    rwdtext.text = "25+";
                    c = PlayerPrefs.GetInt("coin", 0);
                    c += 25;
                    PlayerPrefs.SetInt("coin", c);
                    cointext.text = string.Empty + c;
                }
            }

            Debug.Log("CENTER");
        }

        // RB and RR contacts get the same hit handling. Their only differences are whether the
        // sound plays before the camera lookup and whether "sides" is logged.
        if (other.gameObject.name.StartsWith("RB"))
        {
            // The dog is found as a child named D under this object, and CAM under it. If either
            // is missing, the lookup result is null and the next call throws.
            patty = transform.Find("D");
            cameraRig = patty.Find("CAM");
            cameraRig.GetComponent<Animation>().CrossFade("vibrate");
            transform.GetComponent<AudioSource>().PlayOneShot(hitAUD);
            Debug.Log("sides");
            UnityEngine.Object.Instantiate(smoke, new Vector3(other.transform.position.x,
                other.transform.position.y,
                other.transform.position.z), Quaternion.Euler(0, 0, 0));
            // Hits one and two raise lifeCount; the third arrives with lifeCount at 2, shows 3,
            // then fails. So lifeCount counts hits taken, not lives left.
            if (lifeCount < 2)
            {
                lifeCount++;
                Debug.Log("life:" + lifeCount);
                life.text = string.Empty + lifeCount;
            } else
            {
                lifeCount++;
                life.text = string.Empty + lifeCount;
                Time.timeScale = 0;
                // Both counters are zeroed after the final value is shown, so the label keeps 3
                // while the fields restart at 0.
                lifeCount = 0;
                scoreCount = 0;
                menu.gameObject.active = true;
                fail.gameObject.active = true;
                Debug.Log("##############################");
            }
        }

        if (other.gameObject.name.StartsWith("RR"))
        {
            transform.GetComponent<AudioSource>().PlayOneShot(hitAUD);
            patty = transform.Find("D");
            cameraRig = patty.Find("CAM");
            cameraRig.GetComponent<Animation>().CrossFade("vibrate");
            UnityEngine.Object.Instantiate(smoke, new Vector3(other.transform.position.x,
                other.transform.position.y,
                other.transform.position.z),
                Quaternion.Euler(0, 0, 0));
            // This uses the same three-hit rule as the RB branch and shares the same lifeCount.
            if (lifeCount < 2)
            {
                lifeCount++;
                Debug.Log("life:" + lifeCount);
                life.text = string.Empty + lifeCount;
            } else
            {
                lifeCount++;
                life.text = string.Empty + lifeCount;
                Time.timeScale = 0;
                lifeCount = 0;
                scoreCount = 0;
                menu.gameObject.active = true;
                fail.gameObject.active = true;
                Debug.Log("##############################");
            }
        }
    }
}
