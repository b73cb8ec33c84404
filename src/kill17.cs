using System;

[Serializable]
public class kill17 : UnityEngine.MonoBehaviour {
	public kill17() {
	}
	public virtual void Start() {
	}
	public virtual void Update() {
	}
	public virtual void OnTriggerExit(UnityEngine.Collider other) {
		if (((UnityEngine.Object)other.gameObject).name.StartsWith("CUBE")) {
			// Only spawned parents are removed, and a "CUBE" with no parent throws here.
			if (((UnityEngine.Object)other.transform.parent).name.EndsWith("(Clone)")) {
				UnityEngine.Object.Destroy((UnityEngine.Object)other.transform.parent.gameObject, (float)5);
				// The count drops at once, though the object lingers for five seconds.
				maker17.cubeno--;
			}
		}
	}
}
