/*
 * Blinks Indicator through a BlinkOn, BlinkOff and RestartBlink cycle until timer destroys this
 * GameObject after 3.8 seconds, which also ends the coroutines.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[System.Serializable]
public class blinkL5 : MonoBehaviour {

public Transform Indicator;
 

	public virtual void  Start (){
        Indicator.gameObject.active = true;
        StartCoroutine(BlinkOn());
        StartCoroutine(timer());

	}
	/// <summary>
	/// Each cycle lasts 0.4 seconds, 0.2 visible and 0.2 hidden, before BlinkOff restarts it.
	/// </summary>
	public virtual IEnumerator BlinkOn (){
        Indicator.gameObject.active = true;
        yield return new WaitForSeconds(0.2f);
        Indicator.gameObject.active = false;
        StartCoroutine (BlinkOff());
    }
public virtual IEnumerator BlinkOff (){
        yield return new WaitForSeconds(0.2f);
         Indicator.gameObject.active = true;
                RestartBlink();
    }
public virtual void  RestartBlink (){

        StartCoroutine(BlinkOn());
    }
public virtual IEnumerator timer (){

        yield return new WaitForSeconds(3.8f);
        Destroy(this.transform.gameObject);

    }
}
