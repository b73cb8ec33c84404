/*
 * A short-lived effect parented to the dog that rises four units per second in local space and
 * destroys itself after one second.
 */
using UnityEngine;
using System.Collections;

public class EFFECT11 : MonoBehaviour {
	public Transform dog;
	public Transform score;

	public void Start() {
		StartCoroutine(timer());
		transform.parent = dog;
	}

	public void Update() {
				transform.Translate(Vector3.up *Time.deltaTime*4);

	}

	public IEnumerator timer() {
		yield return new WaitForSeconds(1);
		Destroy(gameObject);
	}
}
