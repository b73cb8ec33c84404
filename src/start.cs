/*
 * Hides b1, b2, b3 and startpivot at start; ShowStartPivot later reveals startpivot and hides the
 * object me.
 */
using UnityEngine;

[System.Serializable]
public class start : MonoBehaviour {
	public Transform startpivot, b1, b2, b3, me;


	public virtual void  Start (){
		(b1.gameObject.active) = false;
		(b2.gameObject.active) = false;
		(b3.gameObject.active) = false;
		(startpivot.gameObject.active) = false;
	}

	public virtual void  ShowStartPivot (){
		(startpivot.gameObject.active) = true;
		(me.gameObject.active) = false;
	}

	public virtual void  Main (){
	}
}
