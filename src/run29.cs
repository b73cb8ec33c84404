/*
 * Holds only a static flag, deadon, shared process-wide and not serialized.
 */
using UnityEngine;

[System.Serializable]
public class run29 : MonoBehaviour {

	[System.NonSerialized]
	public static bool deadon;
}
