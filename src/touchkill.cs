/*
 * Declares a component whose Start, Update and Main bodies are empty.
 */
using UnityEngine;

[System.Serializable]
public class touchkill : MonoBehaviour {


	public virtual void  Start (){
	}

	public virtual void  Update (){
	}

	public virtual void  Main (){
	}
}
