/*
 * Carries nothing but a static int, cubeno, one value for the whole process.
 */
using UnityEngine;

[System.Serializable]
public class maker17 : MonoBehaviour {

	[System.NonSerialized]
	public static int cubeno;
}
