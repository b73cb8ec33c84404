/*
 * Holds only a static flag, BACKpause, one value shared by all instances.
 */
using UnityEngine;

[System.Serializable]
public class menuController3 : MonoBehaviour {

	[System.NonSerialized]
	public static bool BACKpause;
}
