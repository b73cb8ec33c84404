/*
 * Destroys every WALL-prefixed object that enters this trigger. KILLABLE-prefixed objects are
 * destroyed only when cloned, and each one decrements move20.rockno.
 */
using System;

[Serializable]
public class killAll20 : UnityEngine.MonoBehaviour {
	public killAll20() {
	}
	public virtual void Start() {
	}
	public virtual void Update() {
	}
	public virtual void OnTriggerEnter(UnityEngine.Collider other) {
		if (other.gameObject.name.StartsWith("WALL")) {
			UnityEngine.Object.Destroy(other.gameObject);
		}
		if (other.gameObject.name.StartsWith("KILLABLE")) {
			// KILLABLE objects without (Clone) in their name survive and are not counted.
			if (other.gameObject.name.EndsWith("(Clone)")) {
				UnityEngine.Object.Destroy(other.gameObject);
				move20.rockno--;
			}
		}
	}
}
