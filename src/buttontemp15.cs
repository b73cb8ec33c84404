using UnityEngine;
using System.Collections;

public class buttontemp15 : MonoBehaviour {

	public Transform outer;  
	public Transform patty;
	public Transform dog;
	public bool IsForward;
	public bool once;
	public bool IsUp;

	// Use this for initialization
	void Start () {
		//count fors jump
		once = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// The once flag ignores further taps until wait() clears it, so only one jump plays per
	/// second.
	/// </summary>
	public void moveUP(){
		//touch scrren not more than one refresh  
		if (once == false) {
			// The jump carries the cube 10 units along z in 1 second, matching the 1-second wait.
			once = true;
			patty = dog.transform.Find ("D");
			//collider borrot animation
			patty.GetComponent<Animation>().CrossFade ("Jump");
			//pops dog
			dog.GetComponent<Animation>().CrossFade("longjump");
			//cube jumps
			StartCoroutine (jumpObject (outer, new Vector3 (outer.transform.position.x, outer.transform.position.y, outer.transform.position.z), new Vector3 (outer.transform.position.x, outer.transform.position.y, outer.transform.position.z + 10), 1));
			//wait
			StartCoroutine(wait());
		}
		
	}
	
	//wait for animation
	IEnumerator wait() {
		//yield is like return after delay
		yield return new WaitForSeconds (1);
		//collider 
		patty = dog.transform.Find ("D");
		//borrot 
		patty.GetComponent<Animation>().CrossFade ("Idled");
		//refresh
		once = false;
		
	}
	//cube jump
	public IEnumerator jumpObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time) {
		// With time 1 the rate is 1, so i reaches 1 after about a second of frames; Lerp clamps i,
		// so the last frame lands on endPos.
		float i = 0;
		float rate = 1 / time;
		while (i < 1) {
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp (startPos, endPos, i);
			yield return null;
		}
	}
}
