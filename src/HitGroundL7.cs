/*
 * Counts "POO(Clone)" objects reaching this trigger, destroying each with a sound; the ninth hides
 * the clear panel, pauses time and shows the fail menu.
 */
using UnityEngine;
using UnityEngine.UI;
public class HitGroundL7 : MonoBehaviour {
	
	public int LifeCount;
	public int ScoreCount;
	public Text life;
	public Transform menu;
	public Transform fail;
	public Transform clear;
	public AudioClip hit;
	public void Start() {
		LifeCount =0;
	}
	
	public void Update() {
		
	}	
	public void OnTriggerEnter(Collider other) {
		if(other.gameObject.name.EndsWith("POO(Clone)")){
			GetComponent<AudioSource>().PlayOneShot(hit);
			Destroy(other.gameObject);
			// Counts 0 to 7 just increment; at 8 the label shows 9 before both counters reset to
			// 0.
			if(LifeCount < 8) {
				LifeCount+=1;
				Debug.Log("life:"+LifeCount);
				life.text = ""+LifeCount;
			}
			else {
				LifeCount+=1;
				clear.gameObject.active = false;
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
