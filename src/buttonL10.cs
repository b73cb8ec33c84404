/*
 * Picks a random hand for each side when the scene starts and shows it by activating one of three
 * preset objects per side.
 */
using UnityEngine;
using UnityEngine.UI;

public class buttonL10 : MonoBehaviour {
	public Transform RightScissors;
	public Transform RightRock;
	public Transform RightPaper;
	public Transform LeftScissors;
	public Transform LeftPaper;
	public Transform LeftRock;

	public int randx;
	public int randy;

	// Use this for initialization
	void Start () {
		make ();
		
	}
	public void make(){
		Debug.Log ("hgsadhgad");
		//right
		randx = Random.Range (0, 3);
		//left
		randy = Random.Range (0, 3);

		// Int Random.Range excludes the upper bound, so each value is 0, 1 or 2: 0 shows scissors,
		// 1 rock, 2 paper, on both sides.
		if (randx == 0) {
			RightScissors.gameObject.active=true;
		} else if (randx == 1) {
			RightRock.gameObject.active=true;
		} else if (randx == 2) {
			RightPaper.gameObject.active=true;
		}
		if (randy == 0) {
			LeftScissors.gameObject.active=true;
		} else if (randy == 1) {
			LeftRock.gameObject.active=true;
		} else if (randy == 2) {
			LeftPaper.gameObject.active=true;
		}

	}
}
