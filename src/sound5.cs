/*
 * Plays a sound through this object's AudioSource when a collider enters its trigger: MeatClipOne
 * for names starting with meat_01, MeatClipTwo for meat_02, and nothing for other names.
 */
using UnityEngine;

[System.Serializable]
public class sound5 : MonoBehaviour {
	public AudioClip MeatClipOne;
	public AudioClip MeatClipTwo;


	public virtual void  Start (){
	}

	public virtual void  Update (){
	}

	public virtual void  OnTriggerEnter ( Collider other  ){
		if (other.gameObject.name.StartsWith ("meat_01")) {
			transform.GetComponent<AudioSource>().PlayOneShot (MeatClipOne);
		} else if (other.gameObject.name.StartsWith ("meat_02")) {
			transform.GetComponent<AudioSource>().PlayOneShot (MeatClipTwo);
		}
	}

	public virtual void  Main (){
	}
}
