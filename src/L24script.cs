/*
 * Runs a shell game in which a ball is hidden under one of three pots and the player picks a pot
 * with a button. ballCON starts each round by placing the ball under a random pot and starting
 * three coroutines: textTIMER hides the prompt text, randCHANGE secretly moves the ball, and
 * cameracon plays the shuffle and then enables the buttons. Each button starts its own timer
 * coroutine, which checks one pot. A correct pick adds to score and starts a new round, and a
 * wrong pick reloads the scene. Update watches L4finish to show the victory menu and pay the
 * one-time coin reward.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class L24script : MonoBehaviour
{
	public Text cointext;
	public Text rwdtext;
	/// <summary>
	/// Set by the timer coroutines once score reaches 5; Update polls it to end the level.
	/// </summary>
	public bool L4finish;
	/// <summary>
	/// Update reads this flag but nothing in this class sets it to true.
	/// </summary>
	public bool called;
	public Transform menu;
	public Transform victory;

	public int score;
	public	Text textScore;

	public Transform CameraTransform;
	public Transform DogRoot;
	public Transform patty;

	public Transform txtFOLLOW;
	public Transform txtRIGHT;
	public Transform txtWRONG;
	public Transform ButtonOne;
	public Transform ButtonTwo;
	public Transform ButtonThree;
	public Transform IndicatorPrefab;

	public Transform mix;
	public Transform PotOne;
	public Transform PotTwo;
	public Transform PotThree;
	public Transform ball;
	/// <summary>
	/// Pot number from 1 to 3 that first holds the ball in the current round.
	/// </summary>
	public int rand;
	/// <summary>
	/// Holds the most recently spawned indicator; older indicators stay parented to the ball.
	/// </summary>
	public Transform CurrentIndicator;

	IEnumerator Start () {
		cointext.text = "" + PlayerPrefs.GetInt("coin",0);
		rwdtext.text = "0";
		L4finish = false;
		called = false;

		score = 0;

		txtFOLLOW.gameObject.active = false;
		txtRIGHT.gameObject.active = false;
		txtWRONG.gameObject.active = false;

		ballCON ();

		// patty is looked up only after this delay, and the buttons that use it are enabled about
		// 7.3 seconds into the round.
		yield return new WaitForSeconds (1);
		patty = DogRoot.transform.Find ("D");
		patty.GetComponent <Animation> ().Play ("Idled");
	}

	void Update () {
		if (L4finish == true && called == false) {
			menu.gameObject.active = true;
			victory.gameObject.active = true;
			int rr;
			// Writing lvl as 25 makes this branch fail on later frames, so the 25 coins are added
			// once even while Update keeps running.
			if (PlayerPrefs.GetInt ("lvl", 0) < 25) {
				rwdtext.text = "25+";

				rr = PlayerPrefs.GetInt ("coin", 0);
				rr += 25;
				PlayerPrefs.SetInt ("coin", rr);
				cointext.text = "" + rr;
				PlayerPrefs.SetInt ("lvl", 25);
			}

			// Pauses scaled time, which also stalls any WaitForSeconds in the running coroutines.
			Time.timeScale = 0;
		}
	}

	IEnumerator cameracon () {
		ButtonOne.gameObject.active = false;
		ButtonTwo.gameObject.active = false;
		ButtonThree.gameObject.active = false;

		// The indicator is spawned and then parented to the ball, so the player can see where the
		// ball is before the shuffle.
		CurrentIndicator = Instantiate (IndicatorPrefab, new Vector3 (IndicatorPrefab.position.x, IndicatorPrefab.position.y, IndicatorPrefab.transform.position.z), Quaternion.Euler (270, 0, 0)) as Transform;
		CurrentIndicator.gameObject.active = true;
		CurrentIndicator.parent = ball;
		// Reparenting keeps the world position, so only local x is zeroed to centre the indicator
		// over the ball.
		CurrentIndicator.localPosition = new Vector3 (0, CurrentIndicator.localPosition.y, CurrentIndicator.localPosition.z);

		// Timeline from ballCON at t=0: the ball moves at t=4 in randCHANGE, the exchange plays at
		// t=4 and t=5.3, and the buttons return at t=7.3.
		yield return new WaitForSeconds (4);
		mix.GetComponent <Animation> () ["exchange"].speed = 10;
		mix.GetComponent <Animation> ().CrossFade ("exchange");
		yield return new WaitForSeconds (1.3f);
		Debug.Log ("dsadasd");
		mix.GetComponent <Animation> () ["exchange"].speed = 10;
		mix.GetComponent <Animation> ().CrossFade ("exchange");

		yield return new WaitForSeconds (2);
		ButtonOne.gameObject.active = true;
		ButtonTwo.gameObject.active = true;
		ButtonThree.gameObject.active = true;	
	}
	
	public void ballCON () {
		txtFOLLOW.gameObject.active = true;
		StartCoroutine (textTIMER ());
		PotOne.localPosition = new Vector3 (0, 0, 0);
		PotTwo.localPosition = new Vector3 (0, 3.5f, 0);
		PotThree.localPosition = new Vector3 (0, 7, 0);

		// The integer overload excludes the upper bound, so rand is 1, 2 or 3.
		rand = Random.Range (1, 4);
		if (rand == 1) {
			ball.parent = PotOne;
			ball.localPosition = new Vector3 (0, 0, 1);
			StartCoroutine (randCHANGE (1));
		} else if (rand == 2) {
			ball.parent = PotTwo;
			ball.localPosition = new Vector3 (0, 0, 1);
			StartCoroutine (randCHANGE (2));
		} else if (rand == 3) {
			ball.parent = PotThree;
			ball.localPosition = new Vector3 (0, 0, 1);
			StartCoroutine (randCHANGE (3));
		}
		StartCoroutine (cameracon ());
	}

	/// <summary>
	/// Every button hides all three buttons first, which blocks a second pick while its timer runs.
	/// </summary>
	public void button1 () {
		ButtonOne.gameObject.active = false;
		ButtonThree.gameObject.active = false;
		ButtonTwo.gameObject.active = false;

		CurrentIndicator = Instantiate (IndicatorPrefab, new Vector3 (IndicatorPrefab.position.x, IndicatorPrefab.position.y, IndicatorPrefab.transform.position.z), Quaternion.Euler (270, 0, 0)) as Transform;
		CurrentIndicator.gameObject.active = true;
		CurrentIndicator.parent = ball;
		CurrentIndicator.localPosition = new Vector3 (0, CurrentIndicator.localPosition.y, CurrentIndicator.localPosition.z);

		// button1 is resolved against PotThree, button2 against PotOne and button3 against PotTwo.
		StartCoroutine (timer1 ());
	}
	public void button2 () {
		ButtonTwo.gameObject.active = false;
		ButtonOne.gameObject.active = false;
		ButtonThree.gameObject.active = false;

		CurrentIndicator = Instantiate (IndicatorPrefab, new Vector3 (IndicatorPrefab.position.x, IndicatorPrefab.position.y, IndicatorPrefab.transform.position.z), Quaternion.Euler (270, 0, 0)) as Transform;
		CurrentIndicator.gameObject.active = true;
		CurrentIndicator.parent = ball;
		CurrentIndicator.localPosition = new Vector3 (0, CurrentIndicator.localPosition.y, CurrentIndicator.localPosition.z);

		StartCoroutine (timer2 ());
	}
	public void button3 () {
		ButtonOne.gameObject.active = false;
		ButtonThree.gameObject.active = false;
		ButtonTwo.gameObject.active = false;

		CurrentIndicator = Instantiate (IndicatorPrefab, new Vector3 (IndicatorPrefab.position.x, IndicatorPrefab.position.y, IndicatorPrefab.transform.position.z), Quaternion.Euler (270, 0, 0)) as Transform;
		CurrentIndicator.gameObject.active = true;
		CurrentIndicator.parent = ball;
		CurrentIndicator.localPosition = new Vector3 (0, CurrentIndicator.localPosition.y, CurrentIndicator.localPosition.z);

		StartCoroutine (timer3 ());
	}

	/// <summary>
	/// Turns the dog toward the chosen pot and waits 4 seconds before judging the pick.
	/// </summary>
	IEnumerator timer1 () {
		patty.LookAt (PotThree);
		patty.GetComponent <Animation> ().Play ("select 01");
		yield return new WaitForSeconds (4);
		// A count of exactly two children is taken to mean the ball is under this pot.
		if (PotThree.transform.childCount == 2) {
			Debug.Log ("yes");
			txtRIGHT.gameObject.active = true;
			StartCoroutine (textTIMER ());
			score ++;
			textScore.text ="" + score;

			// With a score of 5, the victory screen opens and time stops, so the round started
			// next does not continue.
			if (score >= 5) L4finish = true;
			yield return new WaitForSeconds (2);
			ballCON ();
		} else {
			txtWRONG.gameObject.active = true;
			patty.GetComponent <Animation> ().CrossFade ("Eating");
			StartCoroutine (textTIMER ());
			yield return new WaitForSeconds (2);
			// Reloading the scene resets score to 0 along with all other state.
			Application.LoadLevel (Application.loadedLevelName);
		}
		// Runs only after a correct pick, because the reload ends the wrong branch.
		patty.LookAt (CameraTransform);
		patty.GetComponent <Animation> ().Play ("Idled");
		// Removes the pitch left by LookAt, then fixes the yaw at 180 so the dog faces the same
		// way each round.
		patty.eulerAngles = new Vector3 (0, patty.eulerAngles.y, patty.eulerAngles.z);
		patty.eulerAngles = new Vector3 (patty.eulerAngles.x, 180, patty.eulerAngles.z);
	}
	IEnumerator timer2 () {
		patty.LookAt (PotOne);
		patty.GetComponent <Animation> ().Play ("select 01");
		yield return new WaitForSeconds (4);
		if (PotOne.transform.childCount == 2) {
			Debug.Log ("yes");
			txtRIGHT.gameObject.active = true;
			StartCoroutine (textTIMER ());
			score ++;
			textScore.text ="" + score;

			if (score >= 5) L4finish = true;
			yield return new WaitForSeconds (2);
			ballCON ();
		} else {
			txtWRONG.gameObject.active = true;
			patty.GetComponent <Animation> ().CrossFade ("Eating");
			StartCoroutine (textTIMER ());
			yield return new WaitForSeconds (2);
			Application.LoadLevel (Application.loadedLevelName);
		}
		patty.LookAt (CameraTransform);
		patty.GetComponent <Animation> ().Play ("Idled");
		patty.eulerAngles = new Vector3 (0, patty.eulerAngles.y, patty.eulerAngles.z);
		patty.eulerAngles = new Vector3 (patty.eulerAngles.x, 180, patty.eulerAngles.z);
	}
	IEnumerator timer3 () {
		patty.LookAt (PotTwo);
		patty.GetComponent <Animation> ().CrossFade ("select 01");
		yield return new WaitForSeconds (4);
		if (PotTwo.transform.childCount == 2) {
			Debug.Log ("yes");
			txtRIGHT.gameObject.active = true;
			StartCoroutine (textTIMER ());
			score ++;
			textScore.text ="" + score;

			if (score >= 5) L4finish = true;
			yield return new WaitForSeconds (2);
			ballCON ();
		} else {
			txtWRONG.gameObject.active = true;
			patty.GetComponent <Animation> ().Play ("Eating");
			StartCoroutine (textTIMER ());
			yield return new WaitForSeconds (2);
			Application.LoadLevel (Application.loadedLevelName);
		}
		patty.LookAt (CameraTransform);
		patty.GetComponent <Animation> ().Play ("Idled");
		patty.eulerAngles = new Vector3 (0, patty.eulerAngles.y, patty.eulerAngles.z);
		patty.eulerAngles = new Vector3 (patty.eulerAngles.x, 180, patty.eulerAngles.z);
	}

	/// <summary>
	/// Hides all three messages 2 seconds after any of them is shown, whichever one was active.
	/// </summary>
	public IEnumerator textTIMER () {
		yield return new WaitForSeconds (2);
		txtFOLLOW.gameObject.active = false;
		txtRIGHT.gameObject.active = false;
		txtWRONG.gameObject.active = false;
	}

	/// <summary>
	/// Moves the ball one pot along in a cycle of 1 to 2, 2 to 3 and 3 to 1. For example, h=3
	/// places the ball under PotOne 4 seconds after the round starts, while the shuffle animation
	/// plays.
	/// </summary>
	public IEnumerator randCHANGE (int h) {
		yield return new WaitForSeconds (4);
		if (h == 1) {
			ball.parent = PotTwo;
			ball.localPosition = new Vector3 (0, 0, 1);
		} else if (h == 2) {
			ball.parent = PotThree;
			ball.localPosition = new Vector3 (0, 0, 1);
		} else if (h == 3) {
			ball.parent = PotOne;
			ball.localPosition = new Vector3 (0, 0, 1);
		}
	}
}
