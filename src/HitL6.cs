/*
 * Handles a level's collisions: objects named starting "RED" or "BLUE" give a star, while "RB" or
 * "RR" objects shake the CAM rig under child "D" and cost a life. Nine stars win, pausing time,
 * showing victory and, the first time only, saving level 7 and adding 25 coins. Three hits pause
 * time and show the fail menu. Either ending resets both counters.
 */
using UnityEngine;
using UnityEngine.UI;


public class HitL6 : MonoBehaviour {
	public Text cointext;
	public Text rwdtext;
	public Text life;
	public int LifeCount;
	public Text score;
	public int ScoreCount;
	public Transform patty;
	public Transform CameraRig ;
	public Transform smoke;
	public Transform STAR;
	public Transform menu;
	public Transform victory;
	public Transform fail;
	public AudioClip hitAUD;
	public AudioClip StarSound;
	public void Start() {
		cointext.text =""+PlayerPrefs.GetInt("coin",0);
		rwdtext.text = ""+0;
		LifeCount =0;
		ScoreCount=0;
	}

	public void Update() {

	}

	public void OnTriggerEnter(Collider other) {
		if(other.gameObject.name.StartsWith("RED")||other.gameObject.name.StartsWith("BLUE")){
			GetComponent<AudioSource>().PlayOneShot(StarSound);
			// The star effect spawns where the touched object is, and that object is not destroyed
			// here.
			Instantiate(STAR,  new Vector3(other.transform.position.x, other.transform.position.y, other.transform.position.z), Quaternion.Euler(0, 0,0));
			// Counts 0 to 7 just increment; a star arriving at 8 makes 9 and wins.
			if(ScoreCount<8) {
				ScoreCount+=1;
				Debug.Log("score:"+ScoreCount);
				score.text = ""+ScoreCount;
			}
			else {
				ScoreCount+=1;
				score.text = ""+ScoreCount;
				LifeCount=0;
				ScoreCount=0;
				// A timeScale of 0 freezes deltaTime-driven motion while the end menu is up.
				Time.timeScale=0;
				menu. gameObject.active = true;
				victory.gameObject.active = true;
				// Paying only while the saved "lvl" is below 7 stops replays from granting coins
				// again.
				if(PlayerPrefs.GetInt("lvl",0) < 7) {
					PlayerPrefs.SetInt("lvl",7);
					int c;
					rwdtext.text = "25+";
					c = PlayerPrefs.GetInt("coin",0);
					c+=25;
					PlayerPrefs.SetInt("coin",c);
					cointext.text = ""+c;
				}
			}
			Debug.Log("CENTER");

		}

		// The RB and RR branches do the same work; patty and CameraRig are looked up again on each
		// hit from the "D" child and its "CAM" child.
		if(other.gameObject.name.StartsWith("RB")){
			patty = transform.Find("D");
			CameraRig = patty.Find("CAM");
			CameraRig.GetComponent<Animation>().CrossFade("vibrate");
			GetComponent<AudioSource>().PlayOneShot(hitAUD);
			Debug.Log("sides");
			Instantiate(smoke,  new Vector3(other.transform.position.x, other.transform.position.y, other.transform.position.z), Quaternion.Euler(0, 0,0));
			// Counts 0 and 1 just increment; a hit arriving at 2 makes 3 and fails the level.
			if(LifeCount < 2) {
				LifeCount+=1;
				Debug.Log("life:"+LifeCount);
				life.text = ""+LifeCount;
			}
			else {
				LifeCount+=1;
				life.text = ""+LifeCount;
				Time.timeScale=0;
				LifeCount=0;
				ScoreCount=0;
				menu. gameObject.active = true;
				fail.gameObject.active = true;
			}

		}

		if(other.gameObject.name.StartsWith("RR")){
			GetComponent<AudioSource>().PlayOneShot(hitAUD);
			patty = transform.Find("D");
			CameraRig = patty.Find("CAM");
			CameraRig.GetComponent<Animation>().CrossFade("vibrate");
			Instantiate(smoke,  new Vector3(other.transform.position.x, other.transform.position.y, other.transform.position.z), Quaternion.Euler(0, 0,0));
			if(LifeCount < 2) {
				LifeCount+=1;
				Debug.Log("life:"+LifeCount);
				life.text = ""+LifeCount;
			}
			else {
				LifeCount+=1;
				life.text = ""+LifeCount;
				Time.timeScale=0;
				LifeCount=0;
				ScoreCount=0;
				menu. gameObject.active = true;
				fail.gameObject.active = true;
			}
			
		}
	}
}
