/*
 * Moves the bucket transform sideways in 0.2-unit steps when left or right is called, within a
 * range of about ±0.2 on x, animating each step with a coroutine.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class L7Button : MonoBehaviour
	{
		
		public Transform bucket;

		public virtual void Start ()
		{
			
		}
		
		public virtual void Update ()
		{
			
		}
		

		public virtual void left ()
		{
			// Starting from x = 0, the bucket can reach -0.2 and 0.2 but not beyond.
			if (bucket.transform.position.x > -0.2f) {
				StartCoroutine(jumpObject(bucket, new Vector3(bucket.transform.position.x, 
				                          bucket.transform.position.y, bucket.transform.position.z), new Vector3(
					bucket.transform.position.x - 0.2f, bucket.transform.position.y, bucket.transform.position.z), 0f));
			}


		}

		public virtual void right ()
		{
			if (bucket.transform.position.x < 0.2f) {
				StartCoroutine(jumpObject(bucket, new Vector3(bucket.transform.position.x, 
				                                              bucket.transform.position.y, bucket.transform.position.z), new Vector3(
					bucket.transform.position.x + 0.2f, bucket.transform.position.y, bucket.transform.position.z), 0f));
			}
		}

		
		public virtual IEnumerator jumpObject (Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
		{
			float i = 0.0f;
			// Callers here pass time 0, so rate is infinite and the first step reaches the end
			// position.
			float rate = 1.0f / time;
			while (i < 1.0f) {
				i += Time.deltaTime * rate;
				// Lerp clamps i to 1, so overshooting lands exactly on endPos.
				thisTransform.position = Vector3.Lerp (startPos, endPos, i);
				yield return null;
			}
		}

		public virtual void Main ()
		{
		
		}
		

	}
