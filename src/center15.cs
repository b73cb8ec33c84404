/*
 * When an object whose name starts with DOG enters this trigger, snaps the assigned Dog onto the
 * parent cube's x and resets its y and z to zero.
 */
using UnityEngine;

public class center15 : MonoBehaviour {
	public Transform Dog;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider other){
		if (other.gameObject.name.StartsWith ("DOG")) {
			//centre cube and dog	
			Vector3 dogPosition = Dog.transform.position;
			// Each axis is written back in turn; for example a parent at x 3 and a dog at (2.7,
			// 0.4, 5) end with the dog at (3, 0, 0).
			dogPosition.x = this.transform.parent.position.x;
			Dog.transform.position = dogPosition;
			dogPosition = Dog.transform.position;
			dogPosition.z = 0;
			Dog.transform.position = dogPosition; 
			dogPosition = Dog.transform.position;
			dogPosition.y = 0;
			Dog.transform.position = dogPosition; 
			
			Debug.Log ("X values of Dog :"+other.transform.position.x);
			Debug.Log ("X values of cube :"+this.transform.parent.position.x);


		}
	}
}
