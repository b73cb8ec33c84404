/*
 * Destroys the cloned parent of a CUBE-prefixed object leaving this trigger after five seconds,
 * and decrements maker17.cubeno.
 */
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
		if (other.gameObject.name.StartsWith("CUBE")) {
			// Parents without (Clone) in their name are kept and not counted.
			if (other.transform.parent.name.EndsWith("(Clone)")) {
				UnityEngine.Object.Destroy(other.transform.parent.gameObject, 5);
				maker17.cubeno--;
			}
		}
	}
}
