/*
 * Counts objects ending in POO(Clone) that reach this trigger, destroying each one and adding to
 * the static Lives shared with the hitBuckL classes. The 15th increment hides clear, pauses the
 * game and opens the fail menu. Bombs reaching it are destroyed without being counted.
 */
using System;

[Serializable]
public class hitGround12 : UnityEngine.MonoBehaviour {
	public UnityEngine.UI.Text life;
	public UnityEngine.Transform menu;
	public UnityEngine.Transform fail;
	public UnityEngine.Transform clear;
	[NonSerialized()]
	public static int Lives;
	public int Points;
	public UnityEngine.AudioClip hit;
	public hitGround12() {
	}
	public virtual void Start() {
		Lives = 0;
	}
	public virtual void Update() {
	}
	public virtual void OnTriggerEnter(UnityEngine.Collider other) {
		if (other.gameObject.name.EndsWith("POO(Clone)")) {
			this.transform.GetComponent<UnityEngine.AudioSource>().PlayOneShot(hit);
			UnityEngine.Object.Destroy(other.gameObject);
			// From 0 to 13 it only increments; at 14 the contact shows 15, then resets to 0.
			if (Lives < 14) {
				Lives++;
				UnityEngine.Debug.Log("life:" + Lives);
				life.text = string.Empty + Lives;
			} else {
				Lives++;
				clear.gameObject.active = false;
				life.text = string.Empty + Lives;
				UnityEngine.Time.timeScale = 0;
				Lives = 0;
				Points = 0;
				this.menu.gameObject.active = true;
				fail.gameObject.active = true;
			}
		}
		if (other.gameObject.name.EndsWith("bomb(Clone)")) {
			UnityEngine.Object.Destroy(other.gameObject);
		}
	}
}
