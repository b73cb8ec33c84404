/*
 * Only a static int, cubeno, shared by every instance and never serialized.
 */
using UnityEngine;

[System.Serializable]
public class maker18 : MonoBehaviour {

	[System.NonSerialized]
	public static int cubeno;
}
