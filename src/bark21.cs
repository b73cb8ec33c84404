/*
 * Runs a timed tapping level in which the player taps to fill SitBar before a 15-second countdown
 * ends. Start resets the flags and UI, plays the barking animation and launches timer. timer
 * re-schedules itself each second through Tick and next2. Update raises the bar on each new touch
 * and drains it while no finger is down. Once the bar is full, Update starts sitdown a single
 * time. Running out of time with the bar short shows the fail panels, while sitdown shows the
 * victory panels and may grant coins.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[System.Serializable]
public class bark21 : MonoBehaviour {
public Text cointext;
public Text rwdtext;
public Transform fallen;
public Transform menu;
public Transform victory;
public Text textSce;
public Text textSce2;
public Image SitBar;


public Transform pattyPARENT;
public Transform patty;

public int Index;
public int Countdown;

public int intex;

public bool calledtwo;
public bool calledOne;
public bool called3;
public bool called4;



	public virtual void  Start (){
    cointext.text = "" + PlayerPrefs.GetInt("coin", 0);
        rwdtext.text = "0";

        Debug.Log("previous coins =" + PlayerPrefs.GetInt("coin", 0));
        
        Countdown = 15;


        // Transform.Find looks up a child named D, and every later animation call goes through
        // patty.
        patty = pattyPARENT.Find("D");
      
        Debug.Log ("dadas");
        patty.GetComponent<Animation>().CrossFade("Barking");

        calledtwo = false;
        calledOne = false;
        called3 = false;
        called4 = false;

        SitBar.fillAmount = 0;
        StartCoroutine (timer());
        
        textSce2.gameObject.active = true;
        textSce.gameObject.active = true;
        textSce.text = "" + Countdown;
        textSce2.text = "" + Countdown;
        
        


        
	}



public virtual IEnumerator timer (){
        
        // This is checked before the wait, so the fail branch runs in the call that begins with
        // Countdown at 0; after a win the bar is full and the branch is skipped.
        if (Countdown == 0 && SitBar.fillAmount <1 )
        {
        patty.GetComponent<Animation>().CrossFade("Idled");
        textSce.gameObject.active = false;
        textSce2.gameObject.active = false;
            menu.gameObject.active = true;
            fallen.gameObject.active = true;
            calledOne = true;
        }
                
        
        yield return new WaitForSeconds(1);
        


        Countdown--;
        textSce.text = "" + Countdown;
        textSce2.text = "" + Countdown;
        // From 15 the chain counts down to 0, one more call handles the timeout, then Countdown
        // becomes -1 and no new timer starts.
        if (Countdown >= 0) Tick();
        
    }

public virtual void  Tick (){
    next2();
}

public virtual void  next2 (){
        StartCoroutine( timer());    
    }


public virtual void  Update (){
    if (SitBar.fillAmount < 1f )
{
        if (Input.touchCount > 0)
        {

            // calledOne is set true when the bar fills or the time runs out, so this blocks
            // further taps once the level has ended.
            if (Input.GetTouch(0).phase == TouchPhase.Began  && !calledOne)
            {
                calledOne = false ;
                // Each new touch adds 0.05, so about twenty taps fill an empty bar.
                if (SitBar.fillAmount < 1) SitBar.fillAmount = SitBar.fillAmount +0.05f;

                PlayStandUp();
            }
        
       
        }


        if (Input.touchCount ==0 && !calledtwo)
        {
                calledtwo = false;
                // Draining by 0.01 happens per frame only while one of these clips plays, so the
                // bar stays still before the first tap.
                if (patty.GetComponent<Animation>().IsPlaying("Stund Up") 
                    || patty.GetComponent<Animation>().IsPlaying("Eating"))
                {
                    if (SitBar.fillAmount > 0) SitBar.fillAmount = SitBar.fillAmount - 0.01f;
                    PlayEating();
                }
        }



}
else
    {
        // called4 keeps the win sequence from restarting; setting calledOne and calledtwo blocks
        // the tap and drain branches.
        if (!called4)
        {
            called4 = true;
            calledtwo = true;
            calledOne = true;
            StartCoroutine(sitdown());
        }
        
        }


}

public virtual void  PlayStandUp (){
    
    patty.GetComponent<Animation>().CrossFade("Stund Up");
}

public virtual void  PlayEating (){


    patty.GetComponent<Animation>().CrossFade("Eating");
}

public virtual IEnumerator sitdown (){

    textSce.gameObject.active = false;
    textSce2.gameObject.active = false;
    intex = Countdown;
    patty.GetComponent<Animation>().CrossFade("Lie Down");
    yield return new WaitForSeconds(1.55f);
    patty.GetComponent<Animation>().Stop();
    menu.gameObject.active = true;
    victory.gameObject.active = true;
        // Coins are added and saved only while lvl is below 22, so replaying a cleared level gives
        // no reward.
        if (PlayerPrefs.GetInt("lvl", 0) < 22)
        {
            PlayerPrefs.SetInt("lvl", 22);
            rwdtext.text = "25+";
            int cns = PlayerPrefs.GetInt("coin", 0);
            cns = cns + 25;
            PlayerPrefs.SetInt("coin", cns);
            cointext.text = "" + cns;
        }
}
}
