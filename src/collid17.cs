using UnityEngine;
using System.Collections;

public class collid17 : MonoBehaviour {
	public static bool kills;
	public static bool counter;

	// Use this for initialization
	void Start () {
		kills = false;
		counter = false;
	}
	//waits and if counter is true then check
	IEnumerator check(){
		yield return new WaitForSeconds (0.5f);
		if (counter == true) {
			Debug.Log ("outside");
			kills = true;
		}
	}
	void OnTriggerEnter(Collider other){
		if(other.gameObject.name.StartsWith("DOG OUTER")){
			StopAllCoroutines();
			counter=false;
			kills=false;
		}
	}

	/// <summary>
	/// Leaving starts a half-second check. Re-entering before then stops the check and clears
	/// counter, so kills is set only if the dog stays outside. The flags are static and shared.
	/// </summary>
	void OnTriggerExit(Collider other){
		if(other.gameObject.name.StartsWith("DOG OUTER")){
			counter=true;
			StartCoroutine (check ());

		}
	}
}
