/*
 * Detects quick swipes on the first touch and steps dogouter 6 units along x or z. Update measures
 * a touch from Began to Ended. swipe picks the dominant axis and direction, turns dogouter to face
 * it and plays run on its child D. It then starts jumpObject for the move and timer to return to
 * Idled after 0.5 seconds. A step is refused once dogouter is at or past 4.8 on that side.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class swipeScriptTEMP : MonoBehaviour {
	public AudioClip aud;
	public Transform dogouter;
	public Transform patty;
	public float maxTime, minSwipeDist, startTime, endTime, swipeDistance, swipeTime, x, y;
	public Vector3 startPos, endPos;
	public Touch touch;
	public Vector2 distance;


	public virtual void  Start (){
		maxTime = .5f;
		minSwipeDist = 50;
	}

	public virtual void  Update (){
		if (Input.touchCount > 0) {
			touch = Input.GetTouch(0);
			var phase = touch.phase;
			if (phase == TouchPhase.Began) {
				startTime = Time.time;
				startPos = touch.position;
			}
			else if (phase == TouchPhase.Ended) {
				endTime = Time.time;
				endPos = touch.position;
				swipeDistance = (endPos - startPos).magnitude;
				swipeTime = endTime - startTime;
				// A swipe counts only if it lasts under maxTime (0.5 seconds) and covers more than
				// minSwipeDist (50 pixels); slower or shorter touches are ignored.
				if ((!(swipeTime >= maxTime) && !(swipeDistance <= minSwipeDist))) {
					swipe();
				}
			}
		}
	}

	public virtual void  swipe (){
		distance = endPos - startPos;
		// The larger axis wins; a drag with equal absolute x and y matches neither branch and does
		// nothing.
		if ((!(Mathf.Abs(distance.x) <= Mathf.Abs(distance.y)))) {
			if ((!(distance.x <= 0))) {
				// From x = 0 a right swipe reaches 6, after which the check x >= 4.8 blocks
				// further right moves; the same bound applies to each side of both axes.
				if ((!(dogouter.transform.position.x >= 4.8f))) {
					// A yaw of 90 faces +x; the other branches use -90 for -x, 0 for +z and 180
					// for -z.
					int posX = +90;
					var co = dogouter.transform.eulerAngles;
					co.y = posX;
					dogouter.transform.eulerAngles = co;
					patty = dogouter.Find("D");
					patty.GetComponent<Animation>().CrossFade ("run");
					StartCoroutine (timer ());
					StartCoroutine (jumpObject (dogouter, new Vector3 (dogouter.transform.position.x, dogouter.transform.position.y, dogouter.transform.position.z), new Vector3 (dogouter.transform.position.x + 6, dogouter.transform.position.y, dogouter.transform.position.z), 0.1f));
				}
			}
			else if ((!(distance.x >= 0))) {
				if ((!(dogouter.transform.position.x <= -4.8f))) {
					int negX = -90;
					var position = dogouter.transform.eulerAngles;
					position.y = negX;
					dogouter.transform.eulerAngles = position;
					patty = dogouter.Find("D");
					patty.GetComponent<Animation>().CrossFade ("run");
					StartCoroutine (timer ());
					StartCoroutine (jumpObject (dogouter, new Vector3 (dogouter.transform.position.x, dogouter.transform.position.y, dogouter.transform.position.z), new Vector3 (dogouter.transform.position.x - 6, dogouter.transform.position.y, dogouter.transform.position.z), 0.1f));
				}
			}
		}
		else if ((!(Mathf.Abs(distance.x) >= Mathf.Abs(distance.y)))) {
			if ((!(distance.y <= 0))) {
				if ((!(dogouter.transform.position.z >= 4.8f))) {
					int posZ = 0;
					var ao = dogouter.transform.eulerAngles;
					ao.y = posZ;
					dogouter.transform.eulerAngles = ao;
					patty = dogouter.Find("D");
					patty.GetComponent<Animation>().CrossFade ("run");
					StartCoroutine (timer ());
					StartCoroutine (jumpObject (dogouter, new Vector3 (dogouter.transform.position.x, dogouter.transform.position.y, dogouter.transform.position.z), new Vector3 (dogouter.transform.position.x, dogouter.transform.position.y, dogouter.transform.position.z + 6), 0.1f));
				}
			}
			else if ((!(distance.y >= 0))) {
				if ((!(dogouter.transform.position.z <= -4.8f))) {
					int negZ = 180;
					var ap = dogouter.transform.eulerAngles;
					ap.y = negZ;
					dogouter.transform.eulerAngles = ap;
					patty = dogouter.Find("D");
					patty.GetComponent<Animation>().CrossFade ("run");
					StartCoroutine (timer ());
					StartCoroutine (jumpObject (dogouter, new Vector3 (dogouter.transform.position.x, dogouter.transform.position.y, dogouter.transform.position.z), new Vector3 (dogouter.transform.position.x, dogouter.transform.position.y, dogouter.transform.position.z - 6), 0.1f));
				}
			}
		}
	}

	public virtual IEnumerator  timer (){
		yield return new WaitForSeconds (0.5f);
		patty = dogouter.Find("D");
		patty.GetComponent<Animation>().CrossFade ("Idled");
	}

	public virtual IEnumerator  jumpObject ( Transform thisTransform  , Vector3 startPos  , Vector3 endPos  , float time  ){
		// The sound plays once for each accepted swipe, at the start of the move. With a time of
		// 0.1, rate is 10, so i reaches 1 after about 0.1 seconds and Lerp clamps the final frame
		// to endPos.
		transform.GetComponent<AudioSource>().PlayOneShot (aud);
		float i = 0;
		float rate = 1 / time;
		while (i < 1) {
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		};
	}

	public virtual void  Main (){
	}
}
