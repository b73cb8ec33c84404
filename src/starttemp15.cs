/*
 * On start, parents the camera under dogInner so it moves with it, and shows the button.
 */
using UnityEngine;

[System.Serializable]
public class starttemp15 : MonoBehaviour {
	public Transform button;
	public Transform cam;
	public Transform dogInner;


	public virtual void  Start (){
		cam.parent = dogInner;
		(button.gameObject.active) = true;
	}

	public virtual void  Update (){
	}

	public virtual void  Main (){
	}
}
