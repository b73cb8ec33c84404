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
		if (((UnityEngine.Object)other.gameObject).name.StartsWith("WALL")) {
			// Walls are removed whether or not they were spawned.
			UnityEngine.Object.Destroy((UnityEngine.Object)other.gameObject);
		}
		if (((UnityEngine.Object)other.gameObject).name.StartsWith("KILLABLE")) {
			// Only clones are removed and counted, so placed originals leave move20.rockno
			// unchanged.
			if (((UnityEngine.Object)other.gameObject).name.EndsWith("(Clone)")) {
				UnityEngine.Object.Destroy((UnityEngine.Object)other.gameObject);
				move20.rockno--;
			}
		}
	}
}
