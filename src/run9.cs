/*
 * A behaviour whose single member is the static flag deadon, shared process-wide.
 */
using UnityEngine;

[System.Serializable]
public class run9 : MonoBehaviour {

	[System.NonSerialized]
	public static bool deadon;
}
