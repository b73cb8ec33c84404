using UnityEngine;

public class climax10 : MonoBehaviour {

	public bool once;
	public Transform screen;
	// Use this for initialization
	void Start () {
		//checks climax
		once = false;
	}
	
	// Update is called once per frame
	void Update () {
		// The once flag hides the screen only on the first frame where both controller flags are
		// true.
		if ((L10controller.begin == true) &&(!once)&&(true==L10controller.end)) {
			Debug.Log ("end");
			once = true;
			screen.gameObject.active=false;

		}
	}
}
