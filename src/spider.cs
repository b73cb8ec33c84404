/*
 * Moves each spider forward at 2 units per second while the static mod flag is true. Because mod
 * is shared, one spider touching an object named DOG stops every spider, and any spider's Start
 * turns them all back on.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class spider : MonoBehaviour {
	[System.NonSerialized]
	public static bool mod;
	public Transform pivot;
	public bool called;


	public virtual void  Start (){
		mod = true;
		if (transform.name.StartsWith ("spider_myOldOne")) {
			transform.GetComponent<Animation>().Play ("run");
		}
		called = false;
	}

	public virtual void  Update (){
		if (mod) {
			transform.Translate (Vector3.forward * Time.deltaTime * 2);
		} else if (!called) {
			called = true;
			transform.GetComponent<Animation>().Stop ();
		}
		if (touchlistnerlevel2.alldestroyL2) {
			GameObject.Destroy (gameObject);
		}
	}

	public virtual IEnumerator  OnTriggerEnter ( Collider other  ){
		if (other.gameObject.name.StartsWith ("DOG")) {
			mod = false;
			called = true;
			transform.GetComponent<Animation>().Play ("attack2");
			(pivot.gameObject.active) = false;
			// The attack animation plays for 0.2 seconds before the game-over flag is set and this
			// spider is destroyed.
			yield return new WaitForSeconds (0.2f);
			gameoverlevel2.over = true;
			GameObject.Destroy (transform.gameObject);
		}
	}

	public virtual void  Main (){
	}
}
