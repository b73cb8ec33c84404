/*
 * Runs one level of a dog runner game from the player's trigger contacts. Obstacles end the run,
 * platform markers spawn the next platform segment ahead, and collectibles raise a score until
 * eight wins the level. A win or a loss shows the menu, hides the on-screen controls and raises
 * the shared DogRunnerLevel.death flag. A first win also records level progress and pays 25 coins
 * into PlayerPrefs.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class DogRunnerControlsLevel : MonoBehaviour
{
    public Transform controls;

    public Text cointext;

    public Text rwdtext;

    public int scoreCount;

    public Transform victory;

    public Transform fallen;

    public Transform menu;

    public Text score;

    public Transform effectInstance;

    public AudioClip hit;

    public Transform effect;

    public AudioClip collect;

    public Transform platform;

    public Transform dogRoot;

    public Transform patty;

    /// <summary>
    /// Left unused: this level sets DogRunnerLevel.death, the flag that control11 reads.
    /// </summary>
    [System.NonSerialized]
    public static bool death;

    public virtual void Start()
    {
        // Shows the saved coin total; GetInt gives 0 when the coin key has never been written.
        cointext.text = string.Empty + PlayerPrefs.GetInt("coin", 0);
        rwdtext.text = "0";
        // This clears the flag on DogRunnerLevel, not this class's own field, so readers of that
        // flag start the level with it false.
        DogRunnerLevel.death = false;
        score.gameObject.active = true;
        scoreCount = 0;
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// The three name checks are independent ifs, not else-ifs, so each one is tested on every
    /// contact.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other) {
        if (other.gameObject.name.StartsWith("OBST"))
        {
            transform.GetComponent<AudioSource>().PlayOneShot(hit);
            patty = dogRoot.Find("D");
            patty.GetComponent<Animation>().CrossFade("Death");
            menu.gameObject.active = true;
            fallen.gameObject.active = true;
            controls.gameObject.active = false;
            DogRunnerLevel.death = true;
        }

        // Each PLAT contact spawns a new platform 72 units further along z from the trigger, with
        // zero rotation.
        if (other.gameObject.name.StartsWith("PLAT"))
            UnityEngine.Object.Instantiate(platform, new Vector3(other.transform.position.x, other.transform.position.y,
                other.transform.position.z+72), Quaternion.Euler(0, 0, 0));
        int h = default(int);
        // Only names ending in (Clone), which Instantiate gives its copies, count as collectibles,
        // so a GAME object placed directly in the scene is ignored.
        if (other.gameObject.name.StartsWith("GAME") && other.gameObject.name.EndsWith("(Clone)"))
        {
            transform.GetComponent<AudioSource>().PlayOneShot(collect);
            effectInstance = (Transform)UnityEngine.Object.Instantiate(effect, new Vector3(other.transform.position.x, other.transform.position.y,
                other.transform.position.z), Quaternion.Euler(0, 0, 0));
            effectInstance.gameObject.active = true;
            UnityEngine.Object.Destroy(other.gameObject);
            scoreCount++;
            // Collectibles one to seven only update the label. The eighth makes scoreCount 8 and
            // takes the win branch.
            if (scoreCount < 8)
            {
                score.text = string.Empty + scoreCount;
                score.text = string.Empty + scoreCount;
            } else
            {
                score.text = string.Empty + scoreCount;
                menu.gameObject.active = true;
                victory.gameObject.active = true;
                controls.gameObject.active = false;
                // Coins are paid only while the saved lvl is below 32, so a replay after the first
                // win shows victory without a reward. For example, coin 40 becomes 65 and lvl
                // becomes 32.
                if (PlayerPrefs.GetInt("lvl", 0) < 32)
                {
                    PlayerPrefs.SetInt("lvl", 32);
                    h = default(int);
                    rwdtext.text = "25+";
                    h = PlayerPrefs.GetInt("coin", 0);
                    h += 25;
                    PlayerPrefs.SetInt("coin", h);
                    cointext.text = string.Empty + h;
                }

                patty = dogRoot.Find("D");
                patty.GetComponent<Animation>().Stop();
                // The flag is raised on a win as well as on a fall.
                DogRunnerLevel.death = true;
            }
        }
    }
}
