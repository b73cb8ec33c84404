/*
 * Hides the three assigned objects when the scene starts by deactivating each at Start.
 */
using UnityEngine;

public class clearL7 : MonoBehaviour {

	public Transform item1;
	public Transform item2;
	public Transform item3;
	// Use this for initialization
	void Start () {
		item1.gameObject.active = false;
		item2.gameObject.active = false;
		item3.gameObject.active = false;
	}
}
