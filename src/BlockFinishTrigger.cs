/*
 * Handles trigger contacts for this object. Touching an object named Cube marks it as supported
 * and makes outer follow that cube. Touching a BLOCK-prefixed object while unsupported ends the
 * run with a splash and the fallen menu. Touching a FINISH-prefixed object shows the victory menu
 * and pays 25 coins the first time level 36 is reached. The hit flag is shared by the enter and
 * exit callbacks, and leaving the Cube clears it and unparents outer.
 */
using System;

[Serializable]
public class BlockFinishTrigger : UnityEngine.MonoBehaviour {
	public UnityEngine.UI.Text cointext;
	public UnityEngine.UI.Text rwdtext;
	public UnityEngine.Transform button;
	public UnityEngine.Transform menu;
	public UnityEngine.Transform victory;
	public UnityEngine.Transform fallen;
	public UnityEngine.Transform SplashInstance;
	public UnityEngine.Transform outer;
	public UnityEngine.Transform CameraRig;
	public UnityEngine.AudioClip blum;
	public UnityEngine.Transform splash;
	/// <summary>
	/// True while in contact with a Cube, or after FINISH; a BLOCK contact counts as a fall only
	/// while it is false.
	/// </summary>
	public System.Boolean hit;
	public BlockFinishTrigger() {
	}
	public virtual void Start() {
		// Shows the saved coin total, or 0 when no coin key has been stored yet.
		cointext.text = string.Empty + UnityEngine.PlayerPrefs.GetInt("coin", 0);
		rwdtext.text = "0";
		hit = false;
	}
	public virtual void Update() {
	}
	public virtual void OnTriggerEnter(UnityEngine.Collider other) {
		if (other.gameObject.name.Equals("Cube")) {
			hit = true;
			// Outer follows the cube until OnTriggerExit clears its parent.
			outer.parent = other.transform;
		} else if (other.gameObject.name.StartsWith("BLOCK")) {
			if (!hit) {
				button.gameObject.active = false;
				// Detaching the rig leaves the camera where it is instead of following the object
				// after the fall.
				CameraRig.parent = null;
				outer.gameObject.active = false;
				// The splash spawns one unit below this object, unrotated.
				SplashInstance = (UnityEngine.Transform)UnityEngine.Object.Instantiate(splash, new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y - 1, this.transform.position.z), UnityEngine.Quaternion.Euler(0, 0, 0));
				SplashInstance.gameObject.active = true;
				this.menu.gameObject.active = true;
				fallen.gameObject.active = true;
			}
		}
		// This check sits outside the else-if chain above, so it runs for every contact.
		if (other.gameObject.name.StartsWith("FINISH")) {
			hit = true;
			button.gameObject.active = false;
			this.menu.gameObject.active = true;
			victory.gameObject.active = true;
			// With lvl 35 and 100 coins, lvl becomes 36 and coins 125. With lvl 36 or higher there
			// is no reward and rwdtext stays 0.
			if (UnityEngine.PlayerPrefs.GetInt("lvl", 0) < 36) {
				UnityEngine.PlayerPrefs.SetInt("lvl", 36);
				{
					int rwrd = default(int);
					rwdtext.text = "25+";
					rwrd = UnityEngine.PlayerPrefs.GetInt("coin", 0);
					rwrd += 25;
					UnityEngine.PlayerPrefs.SetInt("coin", rwrd);
					cointext.text = string.Empty + rwrd;
				}
			}
		}
	}
	public virtual void OnTriggerExit(UnityEngine.Collider other) {
		if (other.gameObject.name.Equals("Cube")) {
			outer.parent = null;
			hit = false;
		}
	}
}
