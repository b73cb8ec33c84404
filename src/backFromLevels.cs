/*
 * Escape shows the load overlay, then loads the menu scene. Start hides that overlay when the
 * scene opens.
 */
using UnityEngine;

[System.Serializable]
public class backFromLevels : MonoBehaviour {

	public Transform load;

	public virtual void Start() {
		this.load.gameObject.active = false;
	}

	public virtual void Update() {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			this.load.gameObject.active = true;
			UnityEngine.Application.LoadLevel("menu");
		}
	}

	public virtual void Main() {
	}
}
