/*
 * Destroys the cloned parent of a center-prefixed object leaving this trigger after one second,
 * and decrements maker15.cubeno.
 */
using System;

[Serializable]
public class kill15 : UnityEngine.MonoBehaviour {
	public kill15() {
	}
	public virtual void Start() {
	}
	public virtual void Update() {
	}
	public virtual void OnTriggerExit(UnityEngine.Collider other) {
		if (other.gameObject.name.StartsWith("center")) {
			// Parents without (Clone) in their name are kept and not counted.
			if (other.transform.parent.name.EndsWith("(Clone)")) {
				UnityEngine.Object.Destroy(other.transform.parent.gameObject, 1);
				maker15.cubeno--;
			}
		}
	}
}
