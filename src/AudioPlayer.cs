/*
 * Plays a one-shot sound through this object's AudioSource whenever another script raises one of
 * two static request flags. Update clears each flag before playing it, so each request sounds
 * once.
 */
using UnityEngine;

[System.Serializable]
public class AudioPlayer : MonoBehaviour {

	public AudioClip good;
	public AudioClip BadClip;
	[System.NonSerialized]
	public static bool goodcall;
	[System.NonSerialized]
	public static bool badcall;

	public virtual void Start() {
		AudioPlayer.goodcall = false;
		AudioPlayer.badcall = false;
	}

	public virtual void Update() {
		var requested = true;
		if (AudioPlayer.goodcall == requested) {
			AudioPlayer.goodcall = false;
			this.transform.GetComponent<AudioSource>().PlayOneShot(this.good);
		}
		if (AudioPlayer.badcall == requested) {
			AudioPlayer.badcall = false;
			this.transform.GetComponent<AudioSource>().PlayOneShot(this.BadClip);
		}
	}

	public virtual void Main() {
	}
}
