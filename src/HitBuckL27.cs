/*
 * Counts objects whose name ends with "POO(Clone)" as they enter this trigger, destroying each
 * with a sound; the thirtieth shows victory, pauses time and, the first time only, saves level 28
 * and 25 coins.
 */
using UnityEngine;
using UnityEngine.UI;
public class HitBuckL27 : MonoBehaviour {
	
	public int ScoreCount;
	public int LifeCount;
	public Transform clear;
	public AudioClip hit;
	public Text cointext;
	public Text rwdtext;
	public Text score;
	public Transform menu;
	public Transform victory;
	public void Start() {
		ScoreCount = 0;
		cointext.text =""+PlayerPrefs.GetInt("coin",0);
		rwdtext.text = ""+0;
	}
	
	public void Update() {
		
	}
	
	public void OnTriggerEnter(Collider other) {
		
		if(other.gameObject.name.EndsWith("POO(Clone)")) {
			GetComponent<AudioSource>().PlayOneShot(hit);
			Destroy(other.gameObject);
			// Counts 0 to 28 just increment; a hit arriving at 29 makes 30, shows it, and ends the
			// level.
			if(ScoreCount<29) {
				ScoreCount+=1;
				Debug.Log("score:"+ScoreCount);
				score.text = ""+ScoreCount;
			}
			else {
				ScoreCount+=1;
				clear.gameObject.active = true;
				score.text = ""+ScoreCount;
				LifeCount=0;
				ScoreCount=0;
				Time.timeScale=0;
				menu. gameObject.active = true;
				victory.gameObject.active = true;
				// Paying only while the saved "lvl" is below 28 stops replays from granting coins
				// again.
				if(PlayerPrefs.GetInt("lvl",0) < 28) {
					PlayerPrefs.SetInt("lvl",28);
					int c;
					rwdtext.text = "25+";
					c = PlayerPrefs.GetInt("coin",0);
					c+=25;
					PlayerPrefs.SetInt("coin",c);
					cointext.text = ""+c;
				}
			}
		}
		
	}
}
