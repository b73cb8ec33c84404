/*
 * Turns the first touch into sideways lane moves for this object. Update follows a touch from
 * Began to Moved, and a mostly horizontal drag longer than minSwipeDistance calls updateSwipe.
 * updateSwipe starts MoveObject, which slides the object 2 units over 0.1 seconds. The moving flag
 * latches after one accepted gesture, so each touch triggers at most one action until the next
 * Began. gallop and startactioncut are timed toggles that hide the shoe or reparent the camera.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class swipe : MonoBehaviour {
	public float startTime, speed = 1.0f, minSwipeDist, maxSwipeTime = 20000, minSwipeTime, comfortZoneVerticalSwipe = 350, comfortZoneHorizontalSwipe = 350, minSwipeDistance;
	public Vector2 startPos;
	public bool couldBeSwipe, moving;
	[System.NonSerialized]
	public static bool jumping, hitting;
	public Vector3 pointA;
	public float swipedistance = 4f, mynormalheight = 10, previousHeight;
	public Transform Cheetah, shoe;
	public AudioClip attackSound, jumpSound;
	public int jumplength;
	public int attacklength;
	public int attackheight;
	public bool first;
	public Transform Cheetahoutter, camback, bip;


	public virtual IEnumerator  gallop (){
		shoe.gameObject.active = false;
		yield return new WaitForSeconds (0.8f);
		shoe.gameObject.active = true;
	}

	public virtual IEnumerator  startactioncut (){
		camback.parent = bip;
		yield return new WaitForSeconds (2);
		camback.parent = transform;
	}

	public virtual void  updateSwipe ( object right  ){
		if (System.Convert.ToBoolean (right)) {
			StartCoroutine (MoveObject (transform, new Vector3 (transform.position.x, transform.position.y, transform.position.z), new Vector3 (transform.position.x + 2, transform.position.y, transform.position.z), 0.1f));
		}
		else {
			StartCoroutine (MoveObject (transform, new Vector3 (transform.position.x, transform.position.y, transform.position.z), new Vector3 (transform.position.x - 2, transform.position.y, transform.position.z), 0.1f));
		}
	}

	public virtual IEnumerator  jumpObject ( Transform thisTransform  , Vector3 startPos  , Vector3 endPos  , float time  ){
		float i = 0;
		float rate = 1 / time;
		while (i < 1) {
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		};
	}

	public virtual IEnumerator  MoveObject ( Transform thisTransform  , Vector3 startPos  , Vector3 endPos  , float time  ){
		float i = 0;
		// rate makes i reach 1 after time seconds. At 60 frames per second and a time of 0.1, i
		// grows by about 0.17 per frame, so the move takes about 6 frames, and Lerp clamps the
		// last step to endPos.
		float rate = 1 / time;
		while (i < 1) {
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		};
	}

	public virtual void  Start (){
		jumplength = 6;
		attacklength = 3;
		attackheight = 0;
		// These values replace the serialized defaults: an upward swipe may drift at most 50
		// pixels sideways, and a sideways swipe at most 250 pixels vertically.
		comfortZoneVerticalSwipe = 50;
		comfortZoneHorizontalSwipe = 250;
	}

	public virtual void  Update (){
		if (Input.touchCount > 0) {
			Touch touch = Input.touches[0];
			TouchPhase phase = touch.phase;
			if (phase == TouchPhase.Began) {
				first = true;
				moving = false;
				startPos = touch.position;
				startTime = Time.time;
			}
			else if (phase == TouchPhase.Moved) {
				float swipeDist = (touch.position - startPos).magnitude;
				// Mathf.Sign returns 1 for zero, so this upward case also catches a drag with no
				// vertical change; it only latches moving and clears first.
				if ((!(Mathf.Abs(touch.position.x - startPos.x) >= comfortZoneVerticalSwipe) && !(swipeDist <= minSwipeDistance) && !(Mathf.Sign(touch.position.y - startPos.y) <= 0) && !moving)) {
					first = false;
					moving = true;
				}
				if ((!(Mathf.Abs(touch.position.x - startPos.x) >= comfortZoneVerticalSwipe) && !(swipeDist <= minSwipeDistance) && !(Mathf.Sign(touch.position.y - startPos.y) >= 0) && !moving)) {
					if (!(transform.position.z <= -3)) {
						moving = true;
					}
				}
				if ((!(Mathf.Abs(touch.position.y - startPos.y) >= comfortZoneHorizontalSwipe) && !(swipeDist <= minSwipeDistance) && !(Mathf.Sign(touch.position.x - startPos.x) >= 0) && !moving)) {
					// Moves are allowed only from inside the range (-1.5, 1.5). From x = 0 a right
					// swipe reaches 2, after which the check x >= 1.5 blocks further right swipes.
					if (!(transform.position.x <= -1.5f)) {
						first = false;
						moving = true;
						updateSwipe(false);
					}
				}
				if ((!(Mathf.Abs(touch.position.y - startPos.y) >= comfortZoneHorizontalSwipe) && !(swipeDist <= minSwipeDistance) && !(Mathf.Sign(touch.position.x - startPos.x) <= 0) && !moving)) {
					if (!(transform.position.x >= 1.5f)) {
						first = false;
						moving = true;
						updateSwipe(true);
					}
				}
			}
		}
		previousHeight = transform.position.y;
	}

	public virtual void  Main (){
		minSwipeDist = 50;
		minSwipeTime = 0.0f;
		minSwipeDistance = 50;
	}
}
