/*
 * A single on/off button that turns the dog's outer transform a quarter turn about y each press,
 * with a click sound.
 */
using UnityEngine;

public class controller17 : MonoBehaviour {

	public Transform dogouter;
	public AudioClip click1;
	public AudioClip click2;
	public bool isOpen;
	// Use this for initialization
	void Start () {
		isOpen = true;
	}
	//on/off button
	public void button(){
		//sound and fans

		if(true==isOpen){
			// isOpen starts true, so the first press turns +90 with click1 and the next turns back
			// with click2.
			GetComponent<AudioSource> ().PlayOneShot (click1);
			dogouter.transform.Rotate (0, 90, 0);
			isOpen=false;
		}
		else{
			GetComponent<AudioSource> ().PlayOneShot (click2);
			dogouter.transform.Rotate (0, -90, 0);
			isOpen=true;
			
		}

	}
}
