/*
 * Spawns a random yellow or red pickup near a fixed point, or nothing, once a second. Start calls
 * Spawn, and each Spawn call, whichever branch it takes, queues one WaitThenSpawn coroutine. That
 * coroutine waits a second and calls Spawn again, keeping a single self-renewing chain.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MAKEpooL7 : MonoBehaviour {

	public int randx;
	public int randy;
	public Transform SpawnedObject;
	public Transform redPOO;
	public Transform yellowPOO;
	public Transform point;

	public virtual void Start() {
		this.Spawn();
	}

	public virtual void Update() {
	}

	public virtual void Spawn() {
		// Upper bounds are exclusive. randx 0 gives yellow, 1 red, 2 nothing, a third each. randy
		// 0 puts the clone 0.2 above point, 1 puts it 0.2 along x and 0.1 up, 2 puts it 0.2 back
		// along x.
		this.randx = UnityEngine.Random.Range(0, 3);
		this.randy = UnityEngine.Random.Range(0, 3);
		if (this.randx == 0) {
			if (this.randy == 0) {
				this.SpawnedObject = (Transform)UnityEngine.Object.Instantiate(this.yellowPOO, new UnityEngine.Vector3(this.point.position.x, this.point.position.y + 0.2f, this.point.position.z), UnityEngine.Quaternion.Euler(90, 90, -90));
				// Activating the clone keeps it visible even if the template object is inactive.
				this.SpawnedObject.gameObject.active = true;
				this.QueueRespawn();
			} else if (this.randy == 1) {
				this.SpawnedObject = (Transform)UnityEngine.Object.Instantiate(this.yellowPOO, new UnityEngine.Vector3(this.point.position.x + 0.2f, this.point.position.y + 0.1f, this.point.position.z), UnityEngine.Quaternion.Euler(90, 90, -90));
				this.SpawnedObject.gameObject.active = true;
				this.QueueRespawn();
			} else if (this.randy == 2) {
				this.SpawnedObject = (Transform)UnityEngine.Object.Instantiate(this.yellowPOO, new UnityEngine.Vector3(this.point.position.x - 0.2f, this.point.position.y, this.point.position.z), UnityEngine.Quaternion.Euler(90, 90, -90));
				this.SpawnedObject.gameObject.active = true;
				this.QueueRespawn();
			}
		} else if (this.randx == 1) {
			if (this.randy == 0) {
				this.SpawnedObject = (Transform)UnityEngine.Object.Instantiate(this.redPOO, new UnityEngine.Vector3(this.point.position.x, this.point.position.y + 0.2f, this.point.position.z), UnityEngine.Quaternion.Euler(90, 90, -90));
				this.SpawnedObject.gameObject.active = true;
				this.QueueRespawn();
			} else if (this.randy == 1) {
				this.SpawnedObject = (Transform)UnityEngine.Object.Instantiate(this.redPOO, new UnityEngine.Vector3(this.point.position.x + 0.2f, this.point.position.y + 0.1f, this.point.position.z), UnityEngine.Quaternion.Euler(90, 90, -90));
				this.SpawnedObject.gameObject.active = true;
				this.QueueRespawn();
			} else if (this.randy == 2) {
				this.SpawnedObject = (Transform)UnityEngine.Object.Instantiate(this.redPOO, new UnityEngine.Vector3(this.point.position.x - 0.2f, this.point.position.y, this.point.position.z), UnityEngine.Quaternion.Euler(90, 90, -90));
				this.SpawnedObject.gameObject.active = true;
				this.QueueRespawn();
			}
		} else if (this.randx == 2) {
			// An empty tick still requeues; otherwise spawning would end here.
			this.QueueRespawn();
		}
	}

	public virtual void QueueRespawn() {
		StartCoroutine(this.WaitThenSpawn());
	}

	public virtual IEnumerator WaitThenSpawn() {
		// This wait uses scaled time: with Time.timeScale at 0, the next spawn is held back until
		// time resumes.
		yield return new WaitForSeconds(1);
		this.Spawn();
	}

	public virtual void Main() {
	}
}
