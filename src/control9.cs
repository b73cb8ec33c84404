/*
 * Touch controls for the dog: left and right slide it 4 units sideways over 0.1 seconds via
 * jumpObject, and JumpWithPatty only plays animations.
 */
using UnityEngine;
using System.Collections;

public class control9 : MonoBehaviour {

	public Transform dog;
	public Transform dogInner;
	public Transform patty;
	public int DogNumber;
	// Use this for initialization
	void Start () {
		//player number
		DogNumber = PlayerPrefs.GetInt ("Dno", 0);
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void left(){
		// At x -4 or less a press does nothing, so the dog goes no further left; right mirrors
		// this at 4.
		if (dog.transform.position.x <= -4) {

		} else {
			//sidejumps
			StartCoroutine (jumpObject (dog, new Vector3 (dog.transform.position.x, dog.transform.position.y, dog.transform.position.z), new Vector3 (dog.transform.position.x - 4, dog.transform.position.y, dog.transform.position.z), 0.1f));
		}
		
	}

	public void right(){
		if (dog.transform.position.x >= 4) {

		} else {
			//sidejumps
			StartCoroutine (jumpObject (dog, new Vector3 (dog.transform.position.x, dog.transform.position.y, dog.transform.position.z), new Vector3 (dog.transform.position.x + 4, dog.transform.position.y, dog.transform.position.z), 0.1f));
		}
		
	}
	public void JumpWithPatty(){
		//borrot collider
		patty = dogInner.Find ("D");
		//borrot animations
		patty.GetComponent<Animation>().CrossFade ("Jump");
		//up and down
		dogInner.GetComponent<Animation>().CrossFade ("upNdown");
		//run borrot
		patty.GetComponent<Animation>().CrossFadeQueued ("run");
	}
	//animate it
	public IEnumerator jumpObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time) {
		// With time 0.1, rate is 10, so at 60 frames a second i grows about 0.17 per frame and
		// passes 1 in six frames; Lerp clamps it, so the last frame lands on endPos.
		float i = 0;
		float rate = 1 / time;
		while (i < 1) {
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp (startPos, endPos, i);
			yield return null;
		}
	}
}
