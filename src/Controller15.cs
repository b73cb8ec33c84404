/*
 * Drives the dog's jumps: smallJump and bigJump play a body animation and a "Jump" clip on child
 * "D", slide the dog right along x over one second, and block further jumps until timer plays
 * "Idled" and clears once.
 */
using UnityEngine;
using System.Collections;

public class CONTROLLER15 : MonoBehaviour {
	public Transform dog;
	public bool once;
	public bool Bjump;
	public bool Sjump;
	public Transform patty;
	public int curPos;
	public int newPos;

	public void Start() {
		once = false;
		Bjump = false;
		Sjump = false;
		newPos = 0;
	}

	public void smallJump() {
		
		// once stays true for the one second timer waits, which matches the slide length, so a
		// second jump cannot start mid-slide.
		if(!once) {
			transform.GetComponent<Animation>().CrossFade("upNdown2");
			patty = transform.Find("D");
			patty.GetComponent<Animation>().CrossFade("Jump");
			// Only the dog's x is kept and y and z are forced to 0; a small jump from x=2 ends at
			// x=6.5.
			StartCoroutine(jumpObject(dog, new Vector3(dog.transform.position.x, 0,0), new Vector3(dog.transform.position.x+4.5f,0,0), 1));
			once=true;
			StartCoroutine(timer());
		}
	
	}

	public IEnumerator timer() {
		yield return new WaitForSeconds(1);
		patty = transform.Find("D");
		patty.GetComponent<Animation>().CrossFade("Idled");
		once=false;
	}

	public void bigJump() {
		
		if(!once) {
			transform.GetComponent<Animation>().CrossFade("upNdown");
			patty = transform.Find("D");
			patty.GetComponent<Animation>().CrossFade("Jump");
			StartCoroutine(jumpObject(dog, new Vector3(dog.transform.position.x, 0,0), new Vector3(dog.transform.position.x+9,0,0), 1));
			once=true;
			StartCoroutine(timer());
		}

	}

	/// <summary>
	/// Each frame adds deltaTime/time to i, and Lerp clamps i to 1, so the last frame lands exactly
	/// on endPos; with time=1 at 60 fps this takes about 60 frames.
	/// </summary>
	public IEnumerator jumpObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time) {
		float i = 0;
		float rate = 1/time;
		while (i < 1) {
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
	}
}
