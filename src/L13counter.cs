/*
 * Counts down from 60 on a label, one coroutine per tick. When the count runs out, it shows the
 * fallen panel and hides dogouter unless the menu is already up.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class L13counter : MonoBehaviour
{
    public int SecondsRemaining; 
public Text index;
public Transform menu;
public Transform fallen;	
public Transform dogouter;
	// Use this for initialization
public void Start ()
{
SecondsRemaining=60;
index.gameObject.active=true;
StartCoroutine(timer());
	}		
	public IEnumerator timer(){
		yield return new WaitForSeconds(1);
	if(SecondsRemaining>1){
 SecondsRemaining--;
		index.text=string.Empty+SecondsRemaining;
		}
		else{
		// The final step waits an extra second and then shows 0 directly.
		yield return new WaitForSeconds(1);
		index.text="0";
		if(menu.gameObject.active==false){
			menu.gameObject.active=true;
			fallen.gameObject.active=true;
			dogouter.gameObject.active=false;
		}
		}
								ContinueCountdown	();
	}
public void ContinueCountdown(){
	StartCountdown	();
}

	public void StartCountdown(){
	StartCoroutine(timer());
	}
	}
