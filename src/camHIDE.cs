using UnityEngine;

public class camHIDE : MonoBehaviour {

	public Transform cam;
	public Transform item1;
	public Transform item2;
	public Transform item3;

	// Use this for initialization
	void Start () {
		// Runs once at scene start: the camera object is hidden and the three items are shown.
		cam.gameObject.active = false;
		item1.gameObject.active = true;
		item2.gameObject.active = true;
		item3.gameObject.active = true;

	}
	
	// Update is called once per frame
	void Update () {

	}
}
