/*
 * Spawns a random pickup or bomb near a fixed point about once a second. Start calls Spawn once.
 * Every Spawn call, including the branch that spawns nothing, queues exactly one WaitThenSpawn
 * coroutine, which waits a second and calls Spawn again, so a single chain keeps running.
 * SpawnedObject holds only the latest clone and is overwritten on each spawn.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MAKEpooL12 : MonoBehaviour {

	public Transform bomb;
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
		// Int Range excludes its upper bound. randx gives 0 yellow, 1 red, 2 bomb or 3 nothing, a
		// quarter chance each; randy picks one of three offsets from point.
		this.randx = UnityEngine.Random.Range(0, 4);
		this.randy = UnityEngine.Random.Range(0, 3);
		if (this.randx == 0) {
			if (this.randy == 0) {
				// Offsets by randy: 0 puts the clone 0.2 above point, 1 puts it 0.2 along x and
				// 0.1 up, 2 puts it 0.2 back along x at point's height. Every clone gets the same
				// fixed rotation.
				this.SpawnedObject = (Transform)UnityEngine.Object.Instantiate(this.yellowPOO, new UnityEngine.Vector3(this.point.position.x, this.point.position.y + 0.2f, this.point.position.z), UnityEngine.Quaternion.Euler(90, 90, -90));
				// The clone is switched on explicitly, so a template kept inactive in the scene
				// still yields a visible clone.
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
			if (this.randy == 0) {
				this.SpawnedObject = (Transform)UnityEngine.Object.Instantiate(this.bomb, new UnityEngine.Vector3(this.point.position.x, this.point.position.y + 0.2f, this.point.position.z), UnityEngine.Quaternion.Euler(90, 90, -90));
				this.SpawnedObject.gameObject.active = true;
				this.QueueRespawn();
			} else if (this.randy == 1) {
				this.SpawnedObject = (Transform)UnityEngine.Object.Instantiate(this.bomb, new UnityEngine.Vector3(this.point.position.x + 0.2f, this.point.position.y + 0.1f, this.point.position.z), UnityEngine.Quaternion.Euler(90, 90, -90));
				this.SpawnedObject.gameObject.active = true;
				this.QueueRespawn();
			} else if (this.randy == 2) {
				this.SpawnedObject = (Transform)UnityEngine.Object.Instantiate(this.bomb, new UnityEngine.Vector3(this.point.position.x - 0.2f, this.point.position.y, this.point.position.z), UnityEngine.Quaternion.Euler(90, 90, -90));
				this.SpawnedObject.gameObject.active = true;
				this.QueueRespawn();
			}
		} else if (this.randx == 3) {
			// Nothing spawns on this tick, but the respawn is still queued; without it the chain
			// would stop for good.
			this.QueueRespawn();
		}
	}

	public virtual void QueueRespawn() {
		StartCoroutine(this.WaitThenSpawn());
	}

	public virtual IEnumerator WaitThenSpawn() {
		// WaitForSeconds runs on scaled time, so while Time.timeScale is 0 the chain stalls and
		// resumes when time runs again.
		yield return new WaitForSeconds(1);
		this.Spawn();
	}

	public virtual void Main() {
	}
}
