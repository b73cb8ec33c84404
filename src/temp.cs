/*
 * Waits one second after start, then finds the child named D and logs its name.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class temp : MonoBehaviour {
	public Transform patty1;


	public virtual IEnumerator  Start (){
		yield return new WaitForSeconds (1);
		patty1 = transform.Find("D");
		Debug.Log ("pattynname:" + patty1.name);
	}

	public virtual void  Update (){
	}

	public virtual void  Main (){
	}
}
