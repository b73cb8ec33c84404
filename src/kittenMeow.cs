using UnityEngine;

public class kittenMeow : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Layer 1 plays this clip above the base layer, and Once ends it after one pass.
		GetComponent<Animation>()["kittAll_Meow"].layer = 1;
		GetComponent<Animation>()["kittAll_Meow"].wrapMode = WrapMode.Once;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if ( Input.GetKey ("m")) {
			GetComponent<Animation>().Play ("kittAll_Meow");
		}

	}
}
