/*
 * Runs a timed rock-paper-scissors judging round. quest shows a random sign on each side, and one
 * of three judge methods then checks whether the left side wins, the right side wins or the two
 * draw. A correct call scores a point and a wrong one costs a life, and either way a new pair is
 * dealt. Ten points show the victory panel and zero lives show the fallen panel, while a timer
 * chain and a 21-second check run alongside.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


[System.Serializable]
public class L30Controller : MonoBehaviour {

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
	/// <summary>
	/// Static, so every instance shares one value; Start sets begin and clears end, and each
	/// victory, loss or time-up path sets end true.
	/// </summary>
	public static bool begin;
	public static bool end;
	public Text score;
	public Text life;
	public Text timer;

	public Transform RightScissors;
	public Transform RightRock;
	public Transform RightPaper;
	public Transform LeftScissors;
	public Transform LeftPaper;
	public Transform LeftRock;
	public Transform screen;






	/// <summary>
	/// Sign shown on the right: 0 scissors, 1 rock, 2 paper, matching the object quest activates;
	/// randy uses the same coding for the left.
	/// </summary>
	public int randx;
		
	public int randy;

	public int PlayerRight; //Previous x
	public int PlayerLeft; //Previous y
	public int SecondsLeft; //timer
	public int ScoreCount; //score
	public int Lives; //life

	

	// Use this for initialization
	public virtual void  Start (){
	

		cointext.text = string.Empty+PlayerPrefs.GetInt("coin",0);
		rwdtext.text = "0";

		// Hides all six signs so the first quest call shows exactly one per side.
		RightScissors.gameObject.active = false;
		RightRock.gameObject.active = false;
		RightPaper.gameObject.active = false;
		LeftScissors.gameObject.active = false;
		LeftPaper.gameObject.active = false;
		LeftRock.gameObject.active = false;
		SecondsLeft=20;
		begin = true;
		end = false;
		clock=true;
		Lives = 5;	
		ScoreCount = 0;
		// The countdown makes 20 one-second ticks, and the time-up check waits 21 seconds, just
		// past the last tick.
		StartCoroutine(WaitAndShowTimeUp());
		StartCoroutine(CountdownRoutine());
		quest();


	}

	public virtual IEnumerator WaitAndShowTimeUp (){


		yield return new WaitForSeconds (21f);

		// Skips the fallen panel when a victory or loss has already opened the menu.
		if(menu.gameObject.active == false){
			menu.gameObject.active = true;
			fallen.gameObject.active = true;
			end = true;
		}
	}

	public virtual IEnumerator CountdownRoutine ()
	{
		bool running = true;
	
		// Handles a single tick and then starts a fresh copy of itself through TickTimer and
		// RestartCountdown. The chain ends once clock is false or SecondsLeft is 0. The value
		// drops before the wait, so the first tick shows 19 after one second.
		if(clock == running && SecondsLeft>0)
		{
			SecondsLeft--;

			yield return new WaitForSeconds (1f);			
	
			timer.text = string.Empty+SecondsLeft;					
		
			this.TickTimer();					
		}

		yield break;
	
	}
	
	public virtual void  TickTimer (){
	
		this.RestartCountdown();
	
	}
	
	public virtual void  RestartCountdown (){
	
		StartCoroutine(CountdownRoutine());
	
	}
	public virtual void  quest (){
		
		this.GetComponent <AudioSource> ().PlayOneShot (makeAud);	
			
		// The integer overload excludes the upper bound, so each side gets 0, 1 or 2.
		this.randx = Random.Range(0,3);
		this.randy	=	Random.Range(0,3);
			// Only activates; the old pair is hidden beforehand by Start or by the judge method
			// that called this.
			if(randx == 0){RightScissors.gameObject.active = true;}
		else if(randx == 1){RightRock.gameObject.active = true;}
		else if(randx == 2){RightPaper.gameObject.active =  true;}

		if(randy == 0){LeftScissors.gameObject.active = true;}
		else if(randy == 1){LeftRock.gameObject.active  = true;}
		else if(randy == 2){LeftPaper.gameObject.active = true;}
		
	
		
	}
	
	/// <summary>
	/// Correct when the left sign beats the right: left scissors over right paper, rock over
	/// scissors, paper over rock.
	/// </summary>
	public virtual void  JudgeLeftRule (){
		

		PlayerRight = randx;
		PlayerLeft = randy;

		RightScissors.gameObject.active = false;
		RightRock.gameObject.active = false;
		RightPaper.gameObject.active = false;
		LeftScissors.gameObject.active = false;
		LeftPaper.gameObject.active = false;
		LeftRock.gameObject.active = false;

		if(((( PlayerLeft == 0 && PlayerRight == 2)|| (PlayerLeft == 1 && PlayerRight == 0) ) || (PlayerLeft == 2 && PlayerRight == 1))){
			this.GetComponent <AudioSource> ().PlayOneShot (rightAud);	
			
			ScoreCount +=1;
			// Below 10 another pair is dealt. Otherwise the level ends as won and no new pair
			// appears.
			if(ScoreCount < 10){ //change total score
				score.text = string.Empty+ScoreCount;
				quest();
			}
			else{

				score.text = string.Empty+ScoreCount;
				menu.gameObject.active = true;
				score.gameObject.active = false;
				life.gameObject.active = false;
				victory.gameObject.active = true;
				
				// The unlock and the 25-coin reward happen only while the saved level is below 31,
				// so a replay pays nothing and rwdtext keeps the "0" from Start.
				if(PlayerPrefs.GetInt("lvl",0) < 31){
				PlayerPrefs.SetInt("lvl",31); //change blank if unlocked
				
				
					int coin;
					rwdtext.text = "25+";
					coin = PlayerPrefs.GetInt("coin",0);
					coin += 25;
					PlayerPrefs.SetInt("coin", coin);
					cointext.text = string.Empty+coin;
				}
				// Ends the countdown chain at its next tick.
				clock=false;
				end = true;
			}

		}
		else{
			this.GetComponent <AudioSource> ().PlayOneShot (wrongAud);	
			minus.GetComponent <Animation> ().CrossFade("minusP");
			// With 5 lives, the fifth wrong answer brings Lives to 0 and shows the fallen panel
			// instead of dealing again.
			Lives -= 1;
			if(Lives > 0){
				life.text = string.Empty+Lives;
				quest();
			}else{
				
				life.text = string.Empty+Lives;
				menu.gameObject.active = true;
				fallen.gameObject.active = true;
				end = true;

			}

		}
		
	}
	/// <summary>
	/// Correct when the right sign beats the left: right rock over left scissors, paper over rock,
	/// scissors over paper. Scoring and lives work as in JudgeLeftRule.
	/// </summary>
	public virtual void  JudgeRightRule (){
		
		PlayerRight = randx;
		PlayerLeft = randy;
		
		RightScissors.gameObject.active = false;
		RightRock.gameObject.active = false;
		RightPaper.gameObject.active = false;
		LeftScissors.gameObject.active = false;
		LeftPaper.gameObject.active = false;
		LeftRock.gameObject.active = false;
		
		if(((( PlayerLeft == 0 && PlayerRight == 1)|| (PlayerLeft == 1 && PlayerRight == 2) ) || (PlayerLeft == 2 && PlayerRight == 0))){
			this.GetComponent <AudioSource> ().PlayOneShot (rightAud);	
			
			ScoreCount +=1;
			if(ScoreCount < 10){ 
				score.text = string.Empty+ScoreCount;
				quest();
			}
			else{
				score.text = string.Empty+ScoreCount;
				score.gameObject.active = false;
				life.gameObject.active = false;
				menu.gameObject.active = true;
				victory.gameObject.active = true;
				
				if(PlayerPrefs.GetInt("lvl",0) < 31){
					PlayerPrefs.SetInt("lvl",31); //change blank if unlocked
					
					
					int coin;
					rwdtext.text = "25+";
					coin = PlayerPrefs.GetInt("coin",0);
					coin += 25;
					PlayerPrefs.SetInt("coin", coin);
					cointext.text = string.Empty+coin;
				}
				clock=false;
				end = true;
			}
			
		}
		else{
			this.GetComponent <AudioSource> ().PlayOneShot (wrongAud);	
			minus.GetComponent <Animation> ().CrossFade("minusP");
			Lives -= 1;
			if(Lives > 0){
				life.text = string.Empty+Lives;
				quest();
			}else{
				
				life.text = string.Empty+Lives;
				menu.gameObject.active = true;
				fallen.gameObject.active = true;
				end = true;
				
			}
			
		}
		
	}
	
	/// <summary>
	/// Correct when both sides show the same sign, with the same scoring and life rules.
	/// </summary>
	public virtual void  JudgeDraw (){
		

		
		PlayerRight = randx;
		PlayerLeft = randy;

		RightScissors.gameObject.active = false;
		RightRock.gameObject.active = false;
		RightPaper.gameObject.active = false;
		LeftScissors.gameObject.active = false;
		LeftPaper.gameObject.active = false;
		LeftRock.gameObject.active = false;
		
		if ((PlayerRight == PlayerLeft)) {
			this.GetComponent <AudioSource> ().PlayOneShot (rightAud);	
			
			ScoreCount +=1;
			if(ScoreCount < 10){ 
				score.text = string.Empty+ScoreCount;
				quest();
			}
			else{
				
				score.text = string.Empty+ScoreCount;
				score.gameObject.active = false;
				life.gameObject.active = false;
				menu.gameObject.active = true;
				victory.gameObject.active = true;
				
				if(PlayerPrefs.GetInt("lvl",0) < 31){
				PlayerPrefs.SetInt("lvl", 31); //change blank if unlocked
				
				
					int coin;
					rwdtext.text = "25+";
					coin = PlayerPrefs.GetInt("coin",0);
					coin += 25;
					PlayerPrefs.SetInt("coin", coin);
					cointext.text = string.Empty+coin;
				}
				clock=false;
				end = true;
			}
			
		}
		else{
			this.GetComponent <AudioSource> ().PlayOneShot (wrongAud);	
			minus.GetComponent <Animation> ().CrossFade("minusP");
			Lives -= 1;
			if(Lives > 0){
				life.text = string.Empty+Lives;
				quest();
			}else{
				
				life.text = string.Empty+Lives;
				menu.gameObject.active = true;
				fallen.gameObject.active = true;
				end = true;
				
			}
			
		}
		
	}
}
