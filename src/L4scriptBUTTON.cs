/*
 * Shows a start menu and the countdown camera. buttn hides the menu, clears
 * menuController3.BACKpause and runs a 3-2-1-GO countdown, and only after that is the gameplay
 * object one enabled and the camera turned off.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class L4scriptBUTTON : MonoBehaviour {

	
	public AudioClip ClickClip;
	public Transform start;
	public Text time;
	public Transform one;
	public Transform CountdownCamera;
	public Transform menu;
	// Use this for initialization
	public virtual void  Start (){
		
	
		// The gameplay object stays hidden until the countdown finishes.
		one.gameObject.active = false;
	
		
		CountdownCamera.gameObject.active = true;
		
		menu.gameObject.active = true;
		
		time.gameObject.active = false;
		start.gameObject.active = true;
		
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	}
	
	public virtual void  buttn (){
		Debug.Log("ass GOD");
	
		menu.gameObject.active = false;
		
		start.gameObject.active = false;
		
		menuController3.BACKpause = false;
		
		StartCoroutine(timer());
	}
	
	/// <summary>
	/// After a one-second lead-in each text lasts one second, so one becomes active five seconds
	/// after buttn.
	/// </summary>
	public virtual IEnumerator timer (){
		
		
		yield return new WaitForSeconds (1f);
		
		time.text = "3";
	
		time.gameObject.active = true;
		
		yield return new WaitForSeconds (1f);
		
		time.text = "2";
		
		yield return new WaitForSeconds (1f);
		
		time.text = "1";
		
		yield return new WaitForSeconds (1f);
		
		time.text = "GO";
		
		yield return new WaitForSeconds (1f);
		
		time.gameObject.active = false;
		
		one.gameObject.active = true;
		
		CountdownCamera.gameObject.active = false;
		
	}
}
