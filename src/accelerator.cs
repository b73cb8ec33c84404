/*
 * Empty component: its Start, Update and Main hooks do nothing.
 */
using UnityEngine;

[System.Serializable]
public class accelerator : MonoBehaviour {

	public virtual void Start() {
	}

	public virtual void Update() {
	}

	public virtual void Main() {
	}
}
