using UnityEngine;

public class kittenIthcing : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Layer 1 puts this clip over base-layer clips, and Once stops it after one pass.
		GetComponent<Animation>()["kittAll_Ithcing"].layer = 1;
		GetComponent<Animation>()["kittAll_Ithcing"].wrapMode = WrapMode.Once;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if ( Input.GetKey ("c")) {
			GetComponent<Animation>().Play ("kittAll_Ithcing");
		}

	}
}
