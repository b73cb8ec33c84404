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

	public virtual IEnumerator Start()
	{
		// The coin counter shows the stored total. The reward text starts at "0" until a
		// first-time win.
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
		// The pet is looked up only after 1 s. The buttons that start the timer coroutines stay
		// hidden for 7.3 s (4 + 1.3 + 2 in cameracon), so patty is set before it is used.
		patty = DOG.transform.Find("D");
		((Animation)patty.GetComponent(typeof(Animation))).Play("Idled");
	}

	public virtual void Update()
	{
		var flag = true;
		if (L4finish == flag && !called)
		{
			menu.gameObject.active = true;
			victory.gameObject.active = true;
			// The stored level acts as the once-only guard: 25 coins are paid only while it is
			// below 5, and it is then set to 5. On replays rwdtext stays "0" and the total is
			// unchanged.
			if (PlayerPrefs.GetInt("lvl", 0) < 5)
			{
				int num;
				num = default(int);
				rwdtext.text = "25+";
				num = PlayerPrefs.GetInt("coin", 0);
				num += 25;
				PlayerPrefs.SetInt("coin", num);
				cointext.text = string.Empty + num;
				PlayerPrefs.SetInt("lvl", 5);
			}
			// Setting timeScale to 0 also freezes every WaitForSeconds coroutine still running on
			// this object.
			Time.timeScale = 0f;
		}
	}

	/// <summary>
	/// Keeps the pick buttons hidden for the whole shuffle: 4 s of showing the ball, then two swap
	/// animations at speed 10 with 1.3 s and 2 s waits.
	/// </summary>
	public virtual IEnumerator cameracon()
	{
		but1.gameObject.active = false;
		but2.gameObject.active = false;
		but3.gameObject.active = false;
		// Marks the ball before the shuffle. The marker is reparented to the ball so it follows it
		// between pots.
		SpawnedMarker = (Transform)Instantiate(ind, new Vector3(ind.position.x, ind.position.y, ind.transform.position.z), Quaternion.Euler(270f, 0f, 0f));
		SpawnedMarker.gameObject.active = true;
		SpawnedMarker.parent = ball;
		int num;
		int num2 = num = 0;
		Vector3 vector;
		Vector3 vector2 = vector = SpawnedMarker.localPosition;
		float num3;
		vector2.x = num3 = num2;
		Vector3 vector3;
		SpawnedMarker.localPosition = vector3 = vector2;
		yield return new WaitForSeconds(4f);
		((Animation)mix.GetComponent(typeof(Animation)))["exchange"].speed = 10f;
		((Animation)mix.GetComponent(typeof(Animation))).CrossFade("exchange");
		yield return new WaitForSeconds(1.3f);
		Debug.Log("dsadasd");
		((Animation)mix.GetComponent(typeof(Animation)))["exchange"].speed = 10f;
		((Animation)mix.GetComponent(typeof(Animation))).CrossFade("exchange");
		yield return new WaitForSeconds(2f);
		but1.gameObject.active = true;
		but2.gameObject.active = true;
		but3.gameObject.active = true;
	}

	public virtual void ballCON()
	{
		txtFOLLOW.gameObject.active = true;
		StartCoroutine(textTIMER());
		// Pots are reset to local y 0, 3.5 and 7 each round, undoing where the previous shuffle
		// left them.
		pot1.localPosition = new Vector3(0f, 0f, 0f);
		pot2.localPosition = new Vector3(0f, 3.5f, 0f);
		pot3.localPosition = new Vector3(0f, 7f, 0f);
		// The integer overload excludes the maximum, so rand is 1, 2 or 3.
		rand = UnityEngine.Random.Range(1, 4);
		int num;
		Vector3 vector;
		int num2;
		Vector3 vector2;
		int num3;
		Vector3 vector3;
		int num4;
		Vector3 vector4;
		int num5;
		Vector3 vector5;
		int num6;
		Vector3 vector6;
		if (rand == 1)
		{
			// The ball sits at local (0, 0, 1) inside its pot. randCHANGE uses the same offset so
			// the ball looks unmoved when it changes parent.
			ball.parent = pot1;
			num = 0;
			vector = ball.localPosition;
			float num7;
			vector.x = num7 = num;
			Vector3 vector7;
			ball.localPosition = vector7 = vector;
			num2 = 0;
			vector2 = ball.localPosition;
			float num8;
			vector2.y = num8 = num2;
			Vector3 vector8;
			ball.localPosition = vector8 = vector2;
			num3 = 1;
			vector3 = ball.localPosition;
			float num9;
			vector3.z = num9 = num3;
			Vector3 vector9;
			ball.localPosition = vector9 = vector3;
			StartCoroutine(randCHANGE(1));
		}
		else if (rand == 2)
		{
			ball.parent = pot2;
			num4 = 0;
			vector4 = ball.localPosition;
			float num10;
			vector4.x = num10 = num4;
			Vector3 vector10;
			ball.localPosition = vector10 = vector4;
			num5 = 0;
			vector5 = ball.localPosition;
			float num11;
			vector5.y = num11 = num5;
			Vector3 vector11;
			ball.localPosition = vector11 = vector5;
			num6 = 1;
			vector6 = ball.localPosition;
			float num12;
			vector6.z = num12 = num6;
			Vector3 vector12;
			ball.localPosition = vector12 = vector6;
			StartCoroutine(randCHANGE(2));
		}
		else if (rand == 3)
		{
			ball.parent = pot3;
			int num13;
			num = (num13 = 0);
			vector = ball.localPosition;
			float num14;
			vector.x = num14 = num13;
			Vector3 vector13;
			ball.localPosition = vector13 = vector;
			int num15;
			num2 = (num15 = 0);
			vector2 = ball.localPosition;
			float num16;
			vector2.y = num16 = num15;
			Vector3 vector14;
			ball.localPosition = vector14 = vector2;
			int num17;
			num3 = (num17 = 1);
			vector3 = ball.localPosition;
			float num18;
			vector3.z = num18 = num17;
			Vector3 vector15;
			ball.localPosition = vector15 = vector3;
			StartCoroutine(randCHANGE(3));
		}
		StartCoroutine(cameracon());
	}

	/// <summary>
	/// Hides all buttons first so a pick cannot start a second check while one is running.
	/// </summary>
	public virtual void button1()
	{
		but1.gameObject.active = false;
		but3.gameObject.active = false;
		but2.gameObject.active = false;
		SpawnedMarker = (Transform)Instantiate(ind, new Vector3(ind.position.x, ind.position.y, ind.transform.position.z), Quaternion.Euler(270f, 0f, 0f));
		SpawnedMarker.gameObject.active = true;
		SpawnedMarker.parent = ball;
		int num;
		int num2 = num = 0;
		Vector3 vector;
		Vector3 vector2 = vector = SpawnedMarker.localPosition;
		float num3;
		vector2.x = num3 = num2;
		Vector3 vector3;
		SpawnedMarker.localPosition = vector3 = vector2;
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
		int num;
		int num2 = num = 0;
		Vector3 vector;
		Vector3 vector2 = vector = SpawnedMarker.localPosition;
		float num3;
		vector2.x = num3 = num2;
		Vector3 vector3;
		SpawnedMarker.localPosition = vector3 = vector2;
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
		int num;
		int num2 = num = 0;
		Vector3 vector;
		Vector3 vector2 = vector = SpawnedMarker.localPosition;
		float num3;
		vector2.x = num3 = num2;
		Vector3 vector3;
		SpawnedMarker.localPosition = vector3 = vector2;
		StartCoroutine(timer3());
	}

	public virtual IEnumerator timer1()
	{
		// button1 checks pot3, button2 checks pot1 and button3 checks pot2. The button order does
		// not match the pot numbering.
		patty.LookAt(pot3);
		((Animation)patty.GetComponent(typeof(Animation))).Play("select 01");
		yield return new WaitForSeconds(4f);
		// A pot holds the ball only while the ball is parented to it, which raises its child
		// count. The marker is parented to the ball, not the pot. A count of exactly 2 is taken as
		// "the ball is here".
		if (pot3.transform.childCount == 2)
		{
			Debug.Log("yes");
			txtRIGHT.gameObject.active = true;
			StartCoroutine(textTIMER());
			score++;
			textScore.text = string.Empty + score;
			// Update sees the flag on the next frame and sets timeScale to 0. The following scaled
			// 2 s wait then never ends, so no new round starts after the third right pick.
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
			((Animation)patty.GetComponent(typeof(Animation))).CrossFade("Eating");
			StartCoroutine(textTIMER());
			yield return new WaitForSeconds(2f);
			// A wrong pick reloads "level4", discarding this level's score.
			Application.LoadLevel("level4");
		}
		// This runs right after ballCON returns, because ballCON only starts coroutines. It turns
		// the pet back toward the camera, then forces pitch 0 and yaw 180.
		patty.LookAt(cam);
		((Animation)patty.GetComponent(typeof(Animation))).Play("Idled");
		int num;
		int num2 = num = 0;
		Vector3 vector;
		Vector3 vector2 = vector = patty.eulerAngles;
		float num3;
		vector2.x = num3 = num2;
		Vector3 vector3;
		patty.eulerAngles = vector3 = vector2;
		int num4;
		int num5 = num4 = 180;
		Vector3 vector4;
		Vector3 vector5 = vector4 = patty.eulerAngles;
		float num6;
		vector5.y = num6 = num5;
		Vector3 vector6;
		patty.eulerAngles = vector6 = vector5;
	}

	public virtual IEnumerator timer2()
	{
		patty.LookAt(pot1);
		((Animation)patty.GetComponent(typeof(Animation))).Play("select 01");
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
			((Animation)patty.GetComponent(typeof(Animation))).CrossFade("Eating");
			StartCoroutine(textTIMER());
			yield return new WaitForSeconds(2f);
			Application.LoadLevel("level4");
		}
		patty.LookAt(cam);
		((Animation)patty.GetComponent(typeof(Animation))).Play("Idled");
		int num;
		int num2 = num = 0;
		Vector3 vector;
		Vector3 vector2 = vector = patty.eulerAngles;
		float num3;
		vector2.x = num3 = num2;
		Vector3 vector3;
		patty.eulerAngles = vector3 = vector2;
		int num4;
		int num5 = num4 = 180;
		Vector3 vector4;
		Vector3 vector5 = vector4 = patty.eulerAngles;
		float num6;
		vector5.y = num6 = num5;
		Vector3 vector6;
		patty.eulerAngles = vector6 = vector5;
	}

	public virtual IEnumerator timer3()
	{
		patty.LookAt(pot2);
		((Animation)patty.GetComponent(typeof(Animation))).CrossFade("select 01");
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
			((Animation)patty.GetComponent(typeof(Animation))).Play("Eating");
			StartCoroutine(textTIMER());
			yield return new WaitForSeconds(2f);
			Application.LoadLevel("level4");
		}
		patty.LookAt(cam);
		((Animation)patty.GetComponent(typeof(Animation))).Play("Idled");
		int num;
		int num2 = num = 0;
		Vector3 vector;
		Vector3 vector2 = vector = patty.eulerAngles;
		float num3;
		vector2.x = num3 = num2;
		Vector3 vector3;
		patty.eulerAngles = vector3 = vector2;
		int num4;
		int num5 = num4 = 180;
		Vector3 vector4;
		Vector3 vector5 = vector4 = patty.eulerAngles;
		float num6;
		vector5.y = num6 = num5;
		Vector3 vector6;
		patty.eulerAngles = vector6 = vector5;
	}

	/// <summary>
	/// Hides all three messages, not just the one that started this timer. An earlier timer still
	/// running can hide a newer message early.
	/// </summary>
	public virtual IEnumerator textTIMER()
	{
		yield return new WaitForSeconds(2f);
		txtFOLLOW.gameObject.active = false;
		txtRIGHT.gameObject.active = false;
		txtWRONG.gameObject.active = false;
	}

	/// <summary>
	/// Moves the ball one pot along (1 to 2, 2 to 3, 3 to 1) after 4 s, the moment cameracon starts
	/// the first swap animation. The ball therefore ends under pot (h mod 3) + 1, not under the pot
	/// first shown. For example, h = 3 ends under pot1.
	/// </summary>
	public virtual IEnumerator randCHANGE(int h)
	{
		yield return new WaitForSeconds(4f);
		if (h == 1)
		{
			ball.parent = pot2;
			int num;
			int num2 = num = 0;
			Vector3 vector;
			Vector3 vector2 = vector = ball.localPosition;
			float num3;
			vector2.x = num3 = num2;
			Vector3 vector3;
			ball.localPosition = vector3 = vector2;
			int num4;
			int num5 = num4 = 0;
			Vector3 vector4;
			Vector3 vector5 = vector4 = ball.localPosition;
			float num6;
			vector5.y = num6 = num5;
			Vector3 vector6;
			ball.localPosition = vector6 = vector5;
			int num7;
			int num8 = num7 = 1;
			Vector3 vector7;
			Vector3 vector8 = vector7 = ball.localPosition;
			float num9;
			vector8.z = num9 = num8;
			Vector3 vector9;
			ball.localPosition = vector9 = vector8;
		}
		else if (h == 2)
		{
			ball.parent = pot3;
			int num10;
			int num11 = num10 = 0;
			Vector3 vector10;
			Vector3 vector11 = vector10 = ball.localPosition;
			float num12;
			vector11.x = num12 = num11;
			Vector3 vector12;
			ball.localPosition = vector12 = vector11;
			int num13;
			int num14 = num13 = 0;
			Vector3 vector13;
			Vector3 vector14 = vector13 = ball.localPosition;
			float num15;
			vector14.y = num15 = num14;
			Vector3 vector15;
			ball.localPosition = vector15 = vector14;
			int num16;
			int num17 = num16 = 1;
			Vector3 vector16;
			Vector3 vector17 = vector16 = ball.localPosition;
			float num18;
			vector17.z = num18 = num17;
			Vector3 vector18;
			ball.localPosition = vector18 = vector17;
		}
		else if (h == 3)
		{
			ball.parent = pot1;
			int num19;
			int num20 = num19 = 0;
			Vector3 vector19;
			Vector3 vector20 = vector19 = ball.localPosition;
			float num21;
			vector20.x = num21 = num20;
			Vector3 vector21;
			ball.localPosition = vector21 = vector20;
			int num22;
			int num23 = num22 = 0;
			Vector3 vector22;
			Vector3 vector23 = vector22 = ball.localPosition;
			float num24;
			vector23.y = num24 = num23;
			Vector3 vector24;
			ball.localPosition = vector24 = vector23;
			int num25;
			int num26 = num25 = 1;
			Vector3 vector25;
			Vector3 vector26 = vector25 = ball.localPosition;
			float num27;
			vector26.z = num27 = num26;
			Vector3 vector27;
			ball.localPosition = vector27 = vector26;
		}
	}
}
