using UnityEngine;

public class control11 : MonoBehaviour {
	public Transform dog;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Left(){
		// Presses are ignored after death. Within 0.5 of centre the dog slides. At an edge,
		// pressing away from it plays the slide back, and pressing toward it does nothing.
		if (DogRunnerLevel.death == false) {
			//gives angle slightly in controls
			if (dog.position.x <= -0.5f) {

			} else if (dog.position.x >= 0.5f) {
				//back after crashing side
				dog.GetComponent<Animation> ().CrossFade ("slidebackR");
			} else {
				dog.GetComponent<Animation> ().CrossFade ("slideleft");
			}
		}
	}
	public void Right(){
		if (DogRunnerLevel.death == false) {
			//gives angle slightly in controls
			if (dog.position.x <= -0.5f) {
				//back after crashing side
				dog.GetComponent<Animation> ().CrossFade ("slidebackL");
			}else if (dog.position.x >= 0.5f) {
				
			} else {
				dog.GetComponent<Animation> ().CrossFade ("slideright");
			}
		}
	}
}
