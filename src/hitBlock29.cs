/*
 * Ends the run when this object touches a BLOCK-prefixed object. It plays a hit sound, crossfades
 * child D to the Death animation, sets the static run29.deadon flag, shows the menu and fallen
 * panels, and hides the controls and time objects. At start it deactivates CameraRig through
 * timer().
 */
using System;

[Serializable]
public class hitBlock29 : UnityEngine.MonoBehaviour {
	public UnityEngine.Transform CameraRig;
	public UnityEngine.Transform menu;
	public UnityEngine.Transform fallen;
	public UnityEngine.Transform controls;
	public UnityEngine.Transform time;
	public UnityEngine.Transform patty;
	public UnityEngine.AudioClip audhit;
	public hitBlock29() {
	}
	public virtual void Start() {
		UnityEngine.Debug.Log("DOG");
		timer();
	}
	public virtual void timer() {
		// This runs once, from Start, and nothing in this class turns the rig back on.
		CameraRig.gameObject.active = false;
	}
	public virtual void OnTriggerEnter(UnityEngine.Collider other) {
		if (other.gameObject.name.StartsWith("BLOCK")) {
			this.transform.GetComponent<UnityEngine.AudioSource>().PlayOneShot(audhit);
			patty = this.transform.Find("D");
			patty.GetComponent<UnityEngine.Animation>().CrossFade("Death");
			run29.deadon = true;
			this.menu.gameObject.active = true;
			fallen.gameObject.active = true;
			controls.gameObject.active = false;
			time.gameObject.active = false;
		}
	}
}
