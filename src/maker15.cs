/*
 * A behaviour carrying only a static int, cubeno, shared across all instances.
 */
using UnityEngine;

[System.Serializable]
public class maker15 : MonoBehaviour {

	[System.NonSerialized]
	public static int cubeno;
}
