/*
 * Runs a twelve-card pair-matching round, where each card is wired to its own pick handler and
 * card n pairs with card n+6 (1↔7, 2↔8 … 6↔12). Each handler hides the card it was called for. The
 * first pick stores that card in funName1 and temp, and the second pick either scores a match or
 * starts a matching timer coroutine. That coroutine waits one second and then shows both cards
 * again. The handlers and coroutines share firstcall and secondCall to track the pick state.
 * Update watches Scounter and Fcounter each frame to switch to the victory or fallen screen once,
 * and the first win pays coins through PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class L8controller : MonoBehaviour {
	public Text cointext, rwdtext;
	/// <summary>
	/// Parent of the card objects; it is deactivated when the round ends, taking every card with
	/// it.
	/// </summary>
	public Transform cards;
	[System.NonSerialized]
	public static bool firstcall;
	public Transform indi;
	/// <summary>
	/// Holds "b" plus the number of the first card picked in the current attempt (for example
	/// "b3"). The second handler compares it with its partner's string, and it is cleared after a
	/// match or when a timer starts.
	/// </summary>
	public string funName1;
	/// <summary>
	/// Cards 1–6 pair with cards 7–12 in order: Card1 with Card7, Card2 with Card8, and so on, as
	/// set by the string each handler compares against.
	/// </summary>
	public Transform Card1, Card2, Card3, Card4, Card5, Card6, Card7, Card8, Card9, Card10, Card11, Card12;
	/// <summary>
	/// temp is the card from the first pick, which a mismatch timer shows again; empty is assigned
	/// to temp after a match.
	/// </summary>
	public Transform temp, empty;
	/// <summary>
	/// Matched pairs so far; Update declares victory at 6, which is all six pairs.
	/// </summary>
	public int Scounter;
	/// <summary>
	/// Remaining tries, starting at 10 and lowered once per mismatch; Update declares defeat at 0
	/// or below.
	/// </summary>
	public int Fcounter;
	public Transform menu, victory, fallen;
	public AudioClip click, correct, wrong;
	public Text score, life;
	/// <summary>
	/// Set when either end screen is shown, so Update runs each end branch at most once and only
	/// the first outcome reached is displayed.
	/// </summary>
	public bool called;
	/// <summary>
	/// While true, every pick handler ignores input. It stays true for the second of a mismatch
	/// until the timer clears it, and is reset at once after a match.
	/// </summary>
	public bool secondCall;
	
	// Use this for initialization
	public virtual void Start () {
		// Shows the stored coin total, reading 0 when no "coin" key has been saved yet.
		cointext.text = string.Empty + PlayerPrefs.GetInt("coin",0);
		rwdtext.text = "0";
		firstcall = false;
		Scounter = 0;
		Fcounter = 10;
		called = false;
		secondCall = false;
		// indi is the mismatch indicator; handlers turn it on and the timers turn it off.
		indi.gameObject.active = false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// With 6 pairs among 12 cards, Scounter reaching 6 means the board is cleared.
		if (Scounter >= 6 && called == false)
		{
			called = true;
			cards.gameObject.active = false;
			menu.gameObject.active = true;
			victory.gameObject.active = true;
			// Pays only the first time this round is won: with "lvl" at 8 and 40 coins it stores
			// lvl 9, saves 65 coins and shows "25+"; with lvl already 9 or more nothing is paid
			// and the reward text stays "0".
			if (PlayerPrefs.GetInt("lvl",0) < 9)
			{
				PlayerPrefs.SetInt("lvl", 9);
				int c = default(int);
				rwdtext.text = "25+";
				c = PlayerPrefs.GetInt("coin",0);
				c = c + 25;
				PlayerPrefs.SetInt("coin",c);
				cointext.text = string.Empty + c;
			}
		}
		// Checked after the victory branch in the same frame, so if both conditions held at once
		// the called flag would leave victory showing.
		if (Fcounter <= 0 && called == false)
		{
			called = true;
			cards.gameObject.active = false;
			menu.gameObject.active = true;
			fallen.gameObject.active = true;
		}
	}
	
	/// <summary>
	/// Pick handler for card 1, partner card 7; the other eleven handlers repeat this logic with
	/// their own card, string, partner string and timer.
	/// </summary>
	public virtual void bONE ()
	{
		// Rejects picks while a mismatch is being shown, so a third card cannot be turned in that
		// one-second window.
		if (secondCall == false)
		{
			Card1.gameObject.active = false;
			gameObject.transform.GetComponent<AudioSource>()
				.PlayOneShot(click);
			// No card picked yet in this attempt: remember this one and wait for the second pick.
			if (firstcall == false)
			{
				firstcall = true;
				funName1 = "b1";
				temp = Card1;
			} else {
				secondCall = true;
				// Card 1 matches only if card 7 was the first pick; both cards stay hidden and the
				// pick state is fully reset.
				if (funName1 == "b7")
				{
					gameObject.transform.GetComponent<AudioSource>()
						.PlayOneShot(correct);
					Scounter++;
					score.text = string.Empty + Scounter;
					// After a match temp is pointed at empty rather than at a matched card.
					temp = empty;
					funName1 = string.Empty;
					firstcall = false;
					secondCall = false;
				} else {
					gameObject.transform.GetComponent<AudioSource>()
						.PlayOneShot(wrong);
					indi.gameObject.active = true;
					// The coroutine runs synchronously up to its first yield here, so funName1 is
					// already cleared when this call returns.
					StartCoroutine(timer1());
					Fcounter--;
					life.text = string.Empty + Fcounter;
					// firstcall is cleared now but secondCall stays true, so the next attempt can
					// start only after timer1 unlocks input.
					firstcall = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Pick handler for card 2, partner card 8; a mismatch starts timer2.
	/// </summary>
	public virtual void bTWO ()
	{
		if (secondCall == false)
		{
			Card2.gameObject.active = false;
			gameObject.transform.GetComponent<AudioSource>()
				.PlayOneShot(click);
			if (firstcall == false)
			{
				firstcall = true;
				funName1 = "b2";
				temp = Card2;
			} else {
				secondCall = true;
				if (funName1 == "b8")
				{
					gameObject.transform.GetComponent<AudioSource>()
						.PlayOneShot(correct);
					Scounter++;
					score.text = string.Empty + Scounter;
					temp = empty;
					funName1 = string.Empty;
					firstcall = false;
					secondCall = false;
				} else {
					gameObject.transform.GetComponent<AudioSource>()
						.PlayOneShot(wrong);
					indi.gameObject.active = true;
					Fcounter--;
					life.text = string.Empty + Fcounter;
					firstcall = false;
					StartCoroutine(timer2());
				}
			}
		}
	}
	
	/// <summary>
	/// Pick handler for card 3, partner card 9; a mismatch starts timer3.
	/// </summary>
	public virtual void bTHREE ()
	{
		if (secondCall == false)
		{
			Card3.gameObject.active = false;
			gameObject.transform.GetComponent<AudioSource>()
				.PlayOneShot(click);
			if (firstcall == false)
			{
				firstcall = true;
				funName1 = "b3";
				temp = Card3;
			} else {
				secondCall = true;
				if (funName1 == "b9")
				{
					gameObject.transform.GetComponent<AudioSource>()
						.PlayOneShot(correct);
					Scounter++;
					score.text = string.Empty + Scounter;
					temp = empty;
					funName1 = string.Empty;
					firstcall = false;
					secondCall = false;
				} else {
					gameObject.transform.GetComponent<AudioSource>()
						.PlayOneShot(wrong);
					indi.gameObject.active = true;
					Fcounter--;
					life.text = string.Empty + Fcounter;
					firstcall = false;
					StartCoroutine(timer3());
				}
			}
		}
	}
	
	/// <summary>
	/// Pick handler for card 4, partner card 10; a mismatch starts timer4.
	/// </summary>
	public virtual void bFOUR ()
	{
		if (secondCall == false)
		{
			Card4.gameObject.active = false;
			gameObject.transform.GetComponent<AudioSource>()
				.PlayOneShot(click);
			if (firstcall == false)
			{
				firstcall = true;
				funName1 = "b4";
				temp = Card4;
			} else {
				secondCall = true;
				if (funName1 == "b10")
				{
					gameObject.transform.GetComponent<AudioSource>()
						.PlayOneShot(correct);
					Scounter++;
					score.text = string.Empty + Scounter;
					temp = empty;
					funName1 = string.Empty;
					firstcall = false;
					secondCall = false;
				} else {
					gameObject.transform.GetComponent<AudioSource>()
						.PlayOneShot(wrong);
					indi.gameObject.active = true;
					Fcounter--;
					life.text = string.Empty + Fcounter;
					firstcall = false;
					StartCoroutine(timer4());
				}
			}
		}
	}
	
	/// <summary>
	/// Pick handler for card 5, partner card 11; a mismatch starts timer5.
	/// </summary>
	public virtual void bFIVE ()
	{
		if (secondCall == false)
		{
			Card5.gameObject.active = false;
			gameObject.transform.GetComponent<AudioSource>()
				.PlayOneShot(click);
			if (firstcall == false)
			{
				firstcall = true;
				funName1 = "b5";
				temp = Card5;
			} else {
				secondCall = true;
				if (funName1 == "b11")
				{
					gameObject.transform.GetComponent<AudioSource>()
						.PlayOneShot(correct);
					Scounter++;
					score.text = string.Empty + Scounter;
					temp = empty;
					funName1 = string.Empty;
					firstcall = false;
					secondCall = false;
				} else {
					gameObject.transform.GetComponent<AudioSource>()
						.PlayOneShot(wrong);
					indi.gameObject.active = true;
					Fcounter--;
					life.text = string.Empty + Fcounter;
					firstcall = false;
					StartCoroutine(timer5());
				}
			}
		}
	}
	
	/// <summary>
	/// Pick handler for card 6, partner card 12; a mismatch starts timer6.
	/// </summary>
	public virtual void OnCard6Picked ()
	{
		if (secondCall == false)
		{
			Card6.gameObject.active = false;
			gameObject.transform.GetComponent<AudioSource>()
				.PlayOneShot(click);
			if (firstcall == false)
			{
				firstcall = true;
				funName1 = "b6";
				temp = Card6;
			} else {
				secondCall = true;
				if (funName1 == "b12")
				{
					gameObject.transform.GetComponent<AudioSource>()
						.PlayOneShot(correct);
					Scounter++;
					score.text = string.Empty + Scounter;
					temp = empty;
					funName1 = string.Empty;
					firstcall = false;
					secondCall = false;
				} else {
					gameObject.transform.GetComponent<AudioSource>()
						.PlayOneShot(wrong);
					indi.gameObject.active = true;
					Fcounter--;
					life.text = string.Empty + Fcounter;
					firstcall = false;
					StartCoroutine(timer6());
				}
			}
		}
	}
	
	/// <summary>
	/// Pick handler for card 7, partner card 1; a mismatch starts timer7.
	/// </summary>
	public virtual void bSEVEN ()
	{
		if (secondCall == false)
		{
			Card7.gameObject.active = false;
			gameObject.transform.GetComponent<AudioSource>()
				.PlayOneShot(click);
			if (firstcall == false)
			{
				firstcall = true;
				funName1 = "b7";
				temp = Card7;
			} else {
				secondCall = true;
				if (funName1 == "b1")
				{
					gameObject.transform.GetComponent<AudioSource>()
						.PlayOneShot(correct);
					Scounter++;
					score.text = string.Empty + Scounter;
					temp = empty;
					funName1 = string.Empty;
					firstcall = false;
					secondCall = false;
				} else {
					gameObject.transform.GetComponent<AudioSource>()
						.PlayOneShot(wrong);
					indi.gameObject.active = true;
					Fcounter--;
					life.text = string.Empty + Fcounter;
					firstcall = false;
					StartCoroutine(timer7());
				}
			}
		}
	}
	
	/// <summary>
	/// Pick handler for card 8, partner card 2; a mismatch starts timer8.
	/// </summary>
	public virtual void bEIGHT ()
	{
		if (secondCall == false)
		{
			Card8.gameObject.active = false;
			gameObject.transform.GetComponent<AudioSource>()
				.PlayOneShot(click);
			if (firstcall == false)
			{
				firstcall = true;
				funName1 = "b8";
				temp = Card8;
			} else {
				secondCall = true;
				if (funName1 == "b2")
				{
					gameObject.transform.GetComponent<AudioSource>()
						.PlayOneShot(correct);
					Scounter++;
					score.text = string.Empty + Scounter;
					temp = empty;
					funName1 = string.Empty;
					firstcall = false;
					secondCall = false;
				} else {
					gameObject.transform.GetComponent<AudioSource>()
						.PlayOneShot(wrong);
					indi.gameObject.active = true;
					Fcounter--;
					life.text = string.Empty + Fcounter;
					firstcall = false;
					StartCoroutine(timer8());
				}
			}
		}
	}
	
	/// <summary>
	/// Pick handler for card 9, partner card 3; a mismatch starts timer9.
	/// </summary>
	public virtual void bNINE ()
	{
		if (secondCall == false)
		{
			Card9.gameObject.active = false;
			gameObject.transform.GetComponent<AudioSource>()
				.PlayOneShot(click);
			if (firstcall == false)
			{
				firstcall = true;
				funName1 = "b9";
				temp = Card9;
			} else {
				secondCall = true;
				if (funName1 == "b3")
				{
					gameObject.transform.GetComponent<AudioSource>()
						.PlayOneShot(correct);
					Scounter++;
					score.text = string.Empty + Scounter;
					temp = empty;
					funName1 = string.Empty;
					firstcall = false;
					secondCall = false;
				} else {
					gameObject.transform.GetComponent<AudioSource>()
						.PlayOneShot(wrong);
					indi.gameObject.active = true;
					Fcounter--;
					life.text = string.Empty + Fcounter;
					firstcall = false;
					StartCoroutine(timer9());
				}
			}
		}
	}
	
	/// <summary>
	/// Pick handler for card 10, partner card 4; a mismatch starts timer10.
	/// </summary>
	public virtual void OnCard10Picked ()
	{
		if (secondCall == false)
		{
			Card10.gameObject.active = false;
			gameObject.transform.GetComponent<AudioSource>()
				.PlayOneShot(click);
			if (firstcall == false)
			{
				firstcall = true;
				funName1 = "b10";
				temp = Card10;
			} else {
				secondCall = true;
				if (funName1 == "b4")
				{
					gameObject.transform.GetComponent<AudioSource>()
						.PlayOneShot(correct);
					Scounter++;
					score.text = string.Empty + Scounter;
					temp = empty;
					funName1 = string.Empty;
					firstcall = false;
					secondCall = false;
				} else {
					gameObject.transform.GetComponent<AudioSource>()
						.PlayOneShot(wrong);
					indi.gameObject.active = true;
					Fcounter--;
					life.text = string.Empty + Fcounter;
					firstcall = false;
					StartCoroutine(timer10());
				}
			}
		}
	}
	
	/// <summary>
	/// Pick handler for card 11, partner card 5; a mismatch starts timer11.
	/// </summary>
	public virtual void bELEVEN ()
	{
		if (secondCall == false)
		{
			Card11.gameObject.active = false;
			gameObject.transform.GetComponent<AudioSource>()
				.PlayOneShot(click);
			if (firstcall == false)
			{
				firstcall = true;
				funName1 = "b11";
				temp = Card11;
			} else {
				secondCall = true;
				if (funName1 == "b5")
				{
					gameObject.transform.GetComponent<AudioSource>()
						.PlayOneShot(correct);
					Scounter++;
					score.text = string.Empty + Scounter;
					temp = empty;
					funName1 = string.Empty;
					firstcall = false;
					secondCall = false;
				} else {
					gameObject.transform.GetComponent<AudioSource>()
						.PlayOneShot(wrong);
					indi.gameObject.active = true;
					Fcounter--;
					life.text = string.Empty + Fcounter;
					firstcall = false;
					StartCoroutine(timer11());
				}
			}
		}
	}
	
	/// <summary>
	/// Pick handler for card 12, partner card 6; a mismatch starts timer12.
	/// </summary>
	public virtual void bTWELVE ()
	{
		if (secondCall == false)
		{
			Card12.gameObject.active = false;
			gameObject.transform.GetComponent<AudioSource>()
				.PlayOneShot(click);
			if (firstcall == false)
			{
				firstcall = true;
				funName1 = "b12";
				temp = Card12;
			} else {
				secondCall = true;
				if (funName1 == "b6")
				{
					gameObject.transform.GetComponent<AudioSource>()
						.PlayOneShot(correct);
					Scounter++;
					score.text = string.Empty + Scounter;
					temp = empty;
					funName1 = string.Empty;
					firstcall = false;
					secondCall = false;
				} else {
					gameObject.transform.GetComponent<AudioSource>()
						.PlayOneShot(wrong);
					indi.gameObject.active = true;
					Fcounter--;
					life.text = string.Empty + Fcounter;
					firstcall = false;
					StartCoroutine(timer12());
				}
			}
		}
	}
	
	/// <summary>
	/// Mismatch follow-up for card 1: after one second it hides the indicator, shows card 1 and the
	/// first-picked card in temp again, and reopens input.
	/// </summary>
	public virtual IEnumerator timer1 ()
	{
		// Runs before the wait, so the failed attempt's string cannot be matched by any pick.
		funName1 = string.Empty;
		yield return new WaitForSeconds(1);
		indi.gameObject.active = false;
		Card1.gameObject.active = true;
		// temp still refers to the first card of the failed attempt, because it is only replaced
		// by a later first pick or a match, and input stays locked until this line runs.
		temp.gameObject.active = true;
		// Unlocking last keeps picks blocked until both cards are visible again.
		secondCall = false;
	}
	
	/// <summary>
	/// Same as timer1, restoring card 2 and the first-picked card.
	/// </summary>
	public virtual IEnumerator timer2 ()
	{
		funName1 = string.Empty;
		yield return new WaitForSeconds(1);
		indi.gameObject.active = false;
		Card2.gameObject.active = true;
		temp.gameObject.active = true;
		secondCall = false;
	}
	
	/// <summary>
	/// Same as timer1, restoring card 3 and the first-picked card.
	/// </summary>
	public virtual IEnumerator timer3 ()
	{
		funName1 = string.Empty;
		yield return new WaitForSeconds(1);
		indi.gameObject.active = false;
		Card3.gameObject.active = true;
		temp.gameObject.active = true;
		secondCall = false;
	}
	
	/// <summary>
	/// Same as timer1, restoring card 4 and the first-picked card.
	/// </summary>
	public virtual IEnumerator timer4 ()
	{
		funName1 = string.Empty;
		yield return new WaitForSeconds(1);
		indi.gameObject.active = false;
		Card4.gameObject.active = true;
		temp.gameObject.active = true;
		secondCall = false;
	}
	
	/// <summary>
	/// Same as timer1, restoring card 5 and the first-picked card.
	/// </summary>
	public virtual IEnumerator timer5 ()
	{
		funName1 = string.Empty;
		yield return new WaitForSeconds(1);
		indi.gameObject.active = false;
		Card5.gameObject.active = true;
		temp.gameObject.active = true;
		secondCall = false;
	}
	
	/// <summary>
	/// Same as timer1, restoring card 6 and the first-picked card.
	/// </summary>
	public virtual IEnumerator timer6 ()
	{
		funName1 = string.Empty;
		yield return new WaitForSeconds(1);
		indi.gameObject.active = false;
		Card6.gameObject.active = true;
		temp.gameObject.active = true;
		secondCall = false;
	}
	
	/// <summary>
	/// Same as timer1, restoring card 7 and the first-picked card.
	/// </summary>
	public virtual IEnumerator timer7 ()
	{
		funName1 = string.Empty;
		yield return new WaitForSeconds(1);
		indi.gameObject.active = false;
		Card7.gameObject.active = true;
		temp.gameObject.active = true;
		secondCall = false;
	}
	
	/// <summary>
	/// Same as timer1, restoring card 8 and the first-picked card.
	/// </summary>
	public virtual IEnumerator timer8 ()
	{
		funName1 = string.Empty;
		yield return new WaitForSeconds(1);
		indi.gameObject.active = false;
		Card8.gameObject.active = true;
		temp.gameObject.active = true;
		secondCall = false;
	}
	
	/// <summary>
	/// Same as timer1, restoring card 9 and the first-picked card.
	/// </summary>
	public virtual IEnumerator timer9 ()
	{
		funName1 = string.Empty;
		yield return new WaitForSeconds(1);
		indi.gameObject.active = false;
		Card9.gameObject.active = true;
		temp.gameObject.active = true;
		secondCall = false;
	}
	
	/// <summary>
	/// Same as timer1, restoring card 10 and the first-picked card.
	/// </summary>
	public virtual IEnumerator timer10 ()
	{
		funName1 = string.Empty;
		yield return new WaitForSeconds(1);
		indi.gameObject.active = false;
		Card10.gameObject.active = true;
		temp.gameObject.active = true;
		secondCall = false;
	}
	
	/// <summary>
	/// Same as timer1, restoring card 11 and the first-picked card.
	/// </summary>
	public virtual IEnumerator timer11 ()
	{
		funName1 = string.Empty;
		yield return new WaitForSeconds(1);
		indi.gameObject.active = false;
		Card11.gameObject.active = true;
		temp.gameObject.active = true;
		secondCall = false;
	}
	
	/// <summary>
	/// Same as timer1, restoring card 12 and the first-picked card.
	/// </summary>
	public virtual IEnumerator timer12 ()
	{
		funName1 = string.Empty;
		yield return new WaitForSeconds(1);
		indi.gameObject.active = false;
		Card12.gameObject.active = true;
		temp.gameObject.active = true;
		secondCall = false;
	}
}
