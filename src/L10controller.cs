/*
 * Runs a timed matching round. Each round lights one of three right markers and one of three left
 * markers, and the player answers by calling one of the three Submit methods. Each Submit method
 * hides the markers, checks the pair against its rule, and then either starts the next round or
 * ends play. Ten correct answers show the victory panel and may grant a one-time coin reward
 * stored in PlayerPrefs. Running out of lives, or the 21-second coroutine firing, shows the fallen
 * panel, while the on-screen timer runs separately as a chain of coroutines.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class L10controller : MonoBehaviour{
public Text cointext;
public Text rwdtext;
public Transform minus;
public AudioClip makeAud;
public AudioClip rightAud;
public AudioClip wrongAud;
public bool clock;
public Transform menu;
public Transform victory;
public Transform fallen;
	public Text score;
	public Text life;
	public Text timer;
	public Transform RightFirst;
	public Transform RightSecond;
	public Transform RightThird;
	public Transform LeftFirst;
	public Transform LeftThird;
	public Transform LeftSecond;
public Transform screen;
public int randx;
public int randy;
	public int LastRightChoice;
	public int LastLeftChoice;
	public int SecondsLeft;
	public int ScoreValue;
	public int LivesLeft;
	/// <summary>
	/// Static, so a single value is shared by every instance; Start sets begin, and each ending
	/// path sets end.
	/// </summary>
	static public bool begin;
	static public bool end;

	// Use this for initialization

	public void Start () {
	cointext.text=string.Empty+PlayerPrefs.GetInt("coin", 0);
	rwdtext.text="0";
		// All six markers start hidden so that quest leaves exactly one marker lit on each side.
		RightFirst.gameObject.active=false;
		RightSecond.gameObject.active=false;
		RightThird.gameObject.active=false;
		LeftFirst.gameObject.active=false;
		LeftThird.gameObject.active=false;
		LeftSecond.gameObject.active=false;
		SecondsLeft=20;
		begin=true;
		end=false;
		clock=true;
		LivesLeft=10;
		ScoreValue=0;
		// Both coroutines start before the first round, so the timers run from the moment the
		// scene starts.
		StartCoroutine(WaitAndShowFallen());
		StartCoroutine(CountdownRoutine());
		quest();
		}
		public IEnumerator WaitAndShowFallen(){
		// This is one second past the 20-second counter. It shows the fallen panel only if the
		// menu is still hidden, so a win or loss already on screen is left as it is.
		yield return new WaitForSeconds(21);
			if(menu.gameObject.active==false){
			menu.gameObject.active=true;
			fallen.gameObject.active=true;
			end=true;
		}
		
		
		}
		
		
		public IEnumerator CountdownRoutine(){
		// The value is decremented before the wait, so the label first reads 19 after one second.
		// The chain stops once clock is false or SecondsLeft reaches 0.
		if(clock&&SecondsLeft>0){
		SecondsLeft--;
		yield return new WaitForSeconds(1);
		timer.text=string.Empty+SecondsLeft;
		// Each tick starts a fresh coroutine through these two helpers instead of looping inside
		// this one.
		ContinueCountdown();
		}
		
		}
		
		public void ContinueCountdown(){
		StartCountdown();
		}
		
		public void StartCountdown(){
		StartCoroutine(CountdownRoutine());
		}
		
		
		public void quest (){
		audio.PlayOneShot(makeAud);
		// The integer Range excludes its upper bound, so each side picks 0, 1 or 2.
		randx=Random.Range(0,3);
		randy=Random.Range(0,3);
		if (randx==0)
			RightFirst.gameObject.active=true;
			else if(randx==1)
			RightSecond.gameObject.active=true;
			else if(randx==2)
			RightThird.gameObject.active=true;
			
		
		if(randy==0)
			LeftFirst.gameObject.active=true;
			else if(randy==1)
			LeftSecond.gameObject.active=true;
			else if(randy==2)
			LeftThird.gameObject.active=true;
			
		}
		
		public void SubmitLeftRule(){
		LastRightChoice=randx;
		LastLeftChoice=randy;
		RightFirst.gameObject.active=false;
		RightSecond.gameObject.active=false;
		RightThird.gameObject.active=false;
		LeftFirst.gameObject.active=false;
		LeftThird.gameObject.active=false;
		LeftSecond.gameObject.active=false;
		// Correct when right equals (left + 2) mod 3; for example, left 1 with right 0 passes.
		if((LastLeftChoice==0&&LastRightChoice==2)||(LastLeftChoice==1&&LastRightChoice==0)||(LastLeftChoice==2&&LastRightChoice==1)){
		audio.PlayOneShot(rightAud);
			ScoreValue++;
			if(ScoreValue<10){
			score.text=string.Empty+ScoreValue;
			quest();
			}
			else{
			score.text=string.Empty+ScoreValue;
			menu.gameObject.active=true;
			victory.gameObject.active=true;
		
			// The 25 coins are granted only while the stored lvl is below 11, so repeat wins pay
			// nothing.
			if(PlayerPrefs.GetInt("lvl", 0)<11){
			PlayerPrefs.SetInt("lvl",11);
			int c;
		rwdtext.text="25+";
		c=PlayerPrefs.GetInt("coin",0);
		c+=25;
		PlayerPrefs.SetInt("coin",c);
		cointext.text=string.Empty+c;
		
			}
			// Clearing clock stops the countdown chain at its next check.
			clock=false;
			end=true;
			}
		
			}
			else{
			audio.PlayOneShot(wrongAud);
			minus.animation.CrossFade("minusP");
			// Each wrong answer costs one life. Another round starts while lives remain, and at 0
			// the fallen panel is shown.
			LivesLeft--;
			if(LivesLeft>0){
			life.text=string.Empty+LivesLeft;
			quest();
			}
			else{
			life.text=string.Empty+LivesLeft;
			menu.gameObject.active=true;
			fallen.gameObject.active=true;
			end=true;
			}
			}
		
		}
		
		public void SubmitRightRule(){
		LastRightChoice=randx;
		LastLeftChoice=randy;
		RightFirst.gameObject.active=false;
		RightSecond.gameObject.active=false;
		RightThird.gameObject.active=false;
		LeftFirst.gameObject.active=false;
		LeftThird.gameObject.active=false;
		LeftSecond.gameObject.active=false;
		// Correct when right equals (left + 1) mod 3; for example, left 2 with right 0 passes.
		if((LastLeftChoice==0&&LastRightChoice==1)||(LastLeftChoice==1&&LastRightChoice==2)||(LastLeftChoice==2&&LastRightChoice==0)){
		audio.PlayOneShot(rightAud);
			ScoreValue++;
			if(ScoreValue<10){
			score.text=string.Empty+ScoreValue;
			quest();
			}
			else{
			score.text=string.Empty+ScoreValue;
			menu.gameObject.active=true;
			victory.gameObject.active=true;
			
			if(PlayerPrefs.GetInt("lvl", 0)<11){
			PlayerPrefs.SetInt("lvl",11);
			int c;
		rwdtext.text="25+";
		c=PlayerPrefs.GetInt("coin",0);
		c+=25;
		PlayerPrefs.SetInt("coin",c);
		cointext.text=string.Empty+c;
			}
			clock=false;
			end=true;
			}
		
			}
			else{
			audio.PlayOneShot(wrongAud);
			minus.animation.CrossFade("minusP");
			LivesLeft--;
			if(LivesLeft>0){
			life.text=string.Empty+LivesLeft;
			quest();
			}
			else{
			life.text=string.Empty+LivesLeft;
			menu.gameObject.active=true;
			fallen.gameObject.active=true;
			end=true;
			}
			}
		
		}
		
		public void SubmitSameRule(){
		LastRightChoice=randx;
		LastLeftChoice=randy;
		RightFirst.gameObject.active=false;
		RightSecond.gameObject.active=false;
		RightThird.gameObject.active=false;
		LeftFirst.gameObject.active=false;
		LeftThird.gameObject.active=false;
		LeftSecond.gameObject.active=false;
		// Across the three rules, each of the nine possible pairs matches exactly one rule, so
		// exactly one Submit method is correct in any round.
		if(LastRightChoice==LastLeftChoice){
		audio.PlayOneShot(rightAud);
			ScoreValue++;
			if(ScoreValue<10){
			score.text=string.Empty+ScoreValue;
			quest();
			}
			else{
			score.text=string.Empty+ScoreValue;
			menu.gameObject.active=true;
			victory.gameObject.active=true;
			
			if(PlayerPrefs.GetInt("lvl", 0)<11){
			PlayerPrefs.SetInt("lvl",11);
			int c;
		rwdtext.text="25+";
		c=PlayerPrefs.GetInt("coin",0);
		c+=25;
		PlayerPrefs.SetInt("coin",c);
		cointext.text=string.Empty+c;
			}
			clock=false;
			end=true;
			}
			}
			else{
			audio.PlayOneShot(wrongAud);
			minus.animation.CrossFade("minusP");
			LivesLeft--;
			if(LivesLeft>0){
			life.text=string.Empty+LivesLeft;
			quest();
			}
			else{
			life.text=string.Empty+LivesLeft;
			menu.gameObject.active=true;
			fallen.gameObject.active=true;
			
			end=true;
			}
			}
		}
		
		}
