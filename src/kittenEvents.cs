/*
 * Plays the one-shot "Ithcing" or "Meow" clips on layer 1 while c or m is held, so they play above
 * layer-0 clips.
 */
using UnityEngine;

public class kittenEvents : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GetComponent<Animation>()["Ithcing"].layer = 1;
		GetComponent<Animation>()["Ithcing"].wrapMode = WrapMode.Once;
		
		GetComponent<Animation>()["Meow"].layer = 1;
		GetComponent<Animation>()["Meow"].wrapMode = WrapMode.Once;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if ( Input.GetKey ("c")) {
			GetComponent<Animation>().Play ("Ithcing");
		}
		
		if ( Input.GetKey ("m")) {
			GetComponent<Animation>().Play ("Meow");
		}
	}
}
