/*
 * Handles Escape while menuController3.BACKpause is false. It either leaves to the menu scene or
 * opens the pause menu, depending on the scene name and which overlays are showing.
 */
using UnityEngine;

[System.Serializable]
public class backbutton : MonoBehaviour {

	public Transform load;
	public Transform menu;
	public Transform time;
	public Transform pauseMenu;

	public virtual void Update() {
		var shown = true;
		if (Input.GetKeyDown(KeyCode.Escape) && menuController3.BACKpause == false) {
			// Scene names ending in s go straight to menu. Otherwise: both overlays hidden pauses,
			// exactly one shown exits, and both shown does nothing.
			if (UnityEngine.Application.loadedLevelName.EndsWith("s")) {
				this.load.gameObject.active = true;
				UnityEngine.Application.LoadLevel("menu");
			} else if (this.menu.gameObject.active == false && this.time.gameObject.active == false) {
				this.menu.gameObject.active = true;
				this.pauseMenu.gameObject.active = true;
				UnityEngine.Time.timeScale = 0;
			} else if (this.menu.gameObject.active == shown && this.time.gameObject.active == false) {
				this.load.gameObject.active = true;
				UnityEngine.Application.LoadLevel("menu");
			} else if (this.menu.gameObject.active == false && this.time.gameObject.active == shown) {
				this.load.gameObject.active = true;
				UnityEngine.Application.LoadLevel("menu");
			}
		}
	}

	public virtual void Main() {
	}
}
