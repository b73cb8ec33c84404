/*
 * Runs a three-pot shell game. ballCON puts the ball under a random pot, and randCHANGE moves it
 * to the next pot after four seconds. Meanwhile cameracon marks the ball, plays the "exchange"
 * shuffle and then shows the three answer buttons. Each button starts a timer coroutine that turns
 * the dog toward one pot and checks that pot's child count. A right pick adds a point and starts a
 * new round, and three points set L4finish, which Update turns into a victory screen and reward. A
 * wrong pick reloads "level4".
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class L5script : MonoBehaviour
{
	public Text cointext;
	public Text rwdtext;
	public bool L4finish;
	public bool called;
	public Transform menu;
	public Transform victory;
	public int score;
	public Text textScore;
	public Transform cam;
	public Transform DOG;
	public Transform patty;
	public Transform txtFOLLOW;
	public Transform txtRIGHT;
	public Transform txtWRONG;
	public Transform but1;
	public Transform but2;
	public Transform but3;
	public Transform ind;
	public Transform mix;
	public Transform pot1;
	public Transform pot2;
	public Transform pot3;
	public Transform ball;
	public int rand;
	public Transform SpawnedMarker;

	/// <summary>
	/// Starts the first round before patty is looked up. This works because the buttons that use
	/// patty stay hidden until cameracon finishes, about 7.3 seconds after start (4 + 1.3 + 2),
	/// long after the one-second wait here.
	/// </summary>
	public virtual IEnumerator Start()
	{
		cointext.text = string.Empty + PlayerPrefs.GetInt("coin", 0);
		rwdtext.text = "0";
		L4finish = false;
		called = false;
		score = 0;
		txtFOLLOW.gameObject.active = false;
		txtRIGHT.gameObject.active = false;
		txtWRONG.gameObject.active = false;
		ballCON();
		yield return new WaitForSeconds(1f);
		patty = DOG.transform.Find("D");
		patty.GetComponent<Animation>().Play("Idled");
	}

	public virtual void Update()
	{
		if (L4finish && !called)
		{
			menu.gameObject.active = true;
			victory.gameObject.active = true;
			// The reward only happens while the saved level is below 5. Saving 5 right after means
			// later frames, and later plays of this level, skip the 25 coins.
			if (PlayerPrefs.GetInt("lvl", 0) < 5)
			{
				int coin;
				rwdtext.text = "25+";
				coin = PlayerPrefs.GetInt("coin", 0);
				coin += 25;
				PlayerPrefs.SetInt("coin", coin);
				cointext.text = string.Empty + coin;
				PlayerPrefs.SetInt("lvl", 5);
			}
			// A time scale of 0 also stalls pending WaitForSeconds coroutines, so any round in
			// progress stops here.
			Time.timeScale = 0f;
		}
	}

	public virtual IEnumerator cameracon()
	{
		but1.gameObject.active = false;
		but2.gameObject.active = false;
		but3.gameObject.active = false;
		// The marker is cloned from ind with a 270° X rotation and parented to the ball. Zeroing
		// its local x centres it over the ball while it keeps its own y and z offsets.
		SpawnedMarker = (Transform)Instantiate(ind, new Vector3(ind.position.x, ind.position.y, ind.transform.position.z), Quaternion.Euler(270f, 0f, 0f));
		SpawnedMarker.gameObject.active = true;
		SpawnedMarker.parent = ball;
		SpawnedMarker.localPosition = new Vector3(0, SpawnedMarker.localPosition.y, SpawnedMarker.localPosition.z);
		// This waits the same four seconds as randCHANGE, so the ball changes pots at about the
		// time the first shuffle animation starts.
		yield return new WaitForSeconds(4f);
		mix.GetComponent<Animation>()["exchange"].speed = 10f;
		mix.GetComponent<Animation>().CrossFade("exchange");
		yield return new WaitForSeconds(1.3f);
		Debug.Log("dsadasd");
		mix.GetComponent<Animation>()["exchange"].speed = 10f;
		mix.GetComponent<Animation>().CrossFade("exchange");
		yield return new WaitForSeconds(2f);
		but1.gameObject.active = true;
		but2.gameObject.active = true;
		but3.gameObject.active = true;
	}

	/// <summary>
	/// Each call opens a new round. It is called from Start and again after every right answer.
	/// </summary>
	public virtual void ballCON()
	{
		txtFOLLOW.gameObject.active = true;
		StartCoroutine(textTIMER());
		// Puts the pots back in their stacked local slots at y 0, 3.5 and 7, so every round starts
		// from the same layout.
		pot1.localPosition = new Vector3(0f, 0f, 0f);
		pot2.localPosition = new Vector3(0f, 3.5f, 0f);
		pot3.localPosition = new Vector3(0f, 7f, 0f);
		// With int arguments the upper bound is excluded, so rand is 1, 2 or 3, and exactly one
		// branch below runs.
		rand = UnityEngine.Random.Range(1, 4);
		if (rand == 1)
		{
			ball.parent = pot1;
			ball.localPosition = new Vector3(0, 0, 1);
			StartCoroutine(randCHANGE(1));
		}
		else if (rand == 2)
		{
			ball.parent = pot2;
			ball.localPosition = new Vector3(0, 0, 1);
			StartCoroutine(randCHANGE(2));
		}
		else if (rand == 3)
		{
			ball.parent = pot3;
			ball.localPosition = new Vector3(0, 0, 1);
			StartCoroutine(randCHANGE(3));
		}
		StartCoroutine(cameracon());
	}

	/// <summary>
	/// The buttons do not map to pots in order: button1 checks pot3, button2 checks pot1 and
	/// button3 checks pot2.
	/// </summary>
	public virtual void button1()
	{
		but1.gameObject.active = false;
		but3.gameObject.active = false;
		but2.gameObject.active = false;
		SpawnedMarker = (Transform)Instantiate(ind, new Vector3(ind.position.x, ind.position.y, ind.transform.position.z), Quaternion.Euler(270f, 0f, 0f));
		SpawnedMarker.gameObject.active = true;
		SpawnedMarker.parent = ball;
		SpawnedMarker.localPosition = new Vector3(0, SpawnedMarker.localPosition.y, SpawnedMarker.localPosition.z);
		StartCoroutine(timer1());
	}

	public virtual void button2()
	{
		but2.gameObject.active = false;
		but1.gameObject.active = false;
		but3.gameObject.active = false;
		SpawnedMarker = (Transform)Instantiate(ind, new Vector3(ind.position.x, ind.position.y, ind.transform.position.z), Quaternion.Euler(270f, 0f, 0f));
		SpawnedMarker.gameObject.active = true;
		SpawnedMarker.parent = ball;
		SpawnedMarker.localPosition = new Vector3(0, SpawnedMarker.localPosition.y, SpawnedMarker.localPosition.z);
		StartCoroutine(timer2());
	}

	public virtual void button3()
	{
		but1.gameObject.active = false;
		but3.gameObject.active = false;
		but2.gameObject.active = false;
		SpawnedMarker = (Transform)Instantiate(ind, new Vector3(ind.position.x, ind.position.y, ind.transform.position.z), Quaternion.Euler(270f, 0f, 0f));
		SpawnedMarker.gameObject.active = true;
		SpawnedMarker.parent = ball;
		SpawnedMarker.localPosition = new Vector3(0, SpawnedMarker.localPosition.y, SpawnedMarker.localPosition.z);
		StartCoroutine(timer3());
	}

	/// <summary>
	/// The dog faces the chosen pot and plays its select animation, and the pot is judged four
	/// seconds later.
	/// </summary>
	public virtual IEnumerator timer1()
	{
		patty.LookAt(pot3);
		patty.GetComponent<Animation>().Play("select 01");
		yield return new WaitForSeconds(4f);
		// Exactly two children counts as the ball being under this pot.
		if (pot3.transform.childCount == 2)
		{
			Debug.Log("yes");
			txtRIGHT.gameObject.active = true;
			StartCoroutine(textTIMER());
			score++;
			textScore.text = string.Empty + score;
			// The check is `>=`, so the third right answer sets the finish flag. ballCON still
			// runs after it.
			if (score >= 3)
			{
				L4finish = true;
			}
			yield return new WaitForSeconds(2f);
			ballCON();
		}
		else
		{
			txtWRONG.gameObject.active = true;
			patty.GetComponent<Animation>().CrossFade("Eating");
			StartCoroutine(textTIMER());
			yield return new WaitForSeconds(2f);
			Application.LoadLevel("level4");
		}
		// The dog turns back toward the camera, then its X angle is zeroed and its Y angle set to
		// 180.
		patty.LookAt(cam);
		patty.GetComponent<Animation>().Play("Idled");
		patty.eulerAngles = new Vector3(0, patty.eulerAngles.y, patty.eulerAngles.z);
		patty.eulerAngles = new Vector3(patty.eulerAngles.x, 180, patty.eulerAngles.z);
	}

	public virtual IEnumerator timer2()
	{
		patty.LookAt(pot1);
		patty.GetComponent<Animation>().Play("select 01");
		yield return new WaitForSeconds(4f);
		if (pot1.transform.childCount == 2)
		{
			Debug.Log("yes");
			txtRIGHT.gameObject.active = true;
			StartCoroutine(textTIMER());
			score++;
			textScore.text = string.Empty + score;
			if (score >= 3)
			{
				L4finish = true;
			}
			yield return new WaitForSeconds(2f);
			ballCON();
		}
		else
		{
			txtWRONG.gameObject.active = true;
			patty.GetComponent<Animation>().CrossFade("Eating");
			StartCoroutine(textTIMER());
			yield return new WaitForSeconds(2f);
			Application.LoadLevel("level4");
		}
		patty.LookAt(cam);
		patty.GetComponent<Animation>().Play("Idled");
		patty.eulerAngles = new Vector3(0, patty.eulerAngles.y, patty.eulerAngles.z);
		patty.eulerAngles = new Vector3(patty.eulerAngles.x, 180, patty.eulerAngles.z);
	}

	public virtual IEnumerator timer3()
	{
		patty.LookAt(pot2);
		patty.GetComponent<Animation>().CrossFade("select 01");
		yield return new WaitForSeconds(4f);
		if (pot2.transform.childCount == 2)
		{
			Debug.Log("yes");
			txtRIGHT.gameObject.active = true;
			StartCoroutine(textTIMER());
			score++;
			textScore.text = string.Empty + score;
			if (score >= 3)
			{
				L4finish = true;
			}
			yield return new WaitForSeconds(2f);
			ballCON();
		}
		else
		{
			txtWRONG.gameObject.active = true;
			patty.GetComponent<Animation>().Play("Eating");
			StartCoroutine(textTIMER());
			yield return new WaitForSeconds(2f);
			Application.LoadLevel("level4");
		}
		patty.LookAt(cam);
		patty.GetComponent<Animation>().Play("Idled");
		patty.eulerAngles = new Vector3(0, patty.eulerAngles.y, patty.eulerAngles.z);
		patty.eulerAngles = new Vector3(patty.eulerAngles.x, 180, patty.eulerAngles.z);
	}

	/// <summary>
	/// Hides all three prompt texts together after two seconds, whichever one the caller showed.
	/// </summary>
	public virtual IEnumerator textTIMER()
	{
		yield return new WaitForSeconds(2f);
		txtFOLLOW.gameObject.active = false;
		txtRIGHT.gameObject.active = false;
		txtWRONG.gameObject.active = false;
	}

	/// <summary>
	/// Moves the ball one pot along in a cycle: 1→2, 2→3, 3→1. For example, if rand was 2, the ball
	/// starts under pot2 and is under pot3 after four seconds, and pot3 holds the correct answer.
	/// </summary>
	public virtual IEnumerator randCHANGE(int h)
	{
		yield return new WaitForSeconds(4f);
		if (h == 1)
		{
			ball.parent = pot2;
			ball.localPosition = new Vector3(0, 0, 1);
		}
		else if (h == 2)
		{
			ball.parent = pot3;
			ball.localPosition = new Vector3(0, 0, 1);
		}
		else if (h == 3)
		{
			ball.parent = pot1;
			ball.localPosition = new Vector3(0, 0, 1);
		}
	}
}
