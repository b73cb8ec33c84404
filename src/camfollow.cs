using UnityEngine;

public class camfollow : MonoBehaviour {

	//camera
	public Transform pivot;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		//follows the dogs pivot
		Vector3 followPosition = transform.position;
		// Keeps the camera 4 units behind the pivot on x and level with it on z, leaving its
		// height unchanged.
		followPosition.x = pivot.transform.position.x -4;
		transform.position = followPosition;
		followPosition = transform.position;
		followPosition.z = pivot.transform.position.z;
		transform.position = followPosition;
	}
}
