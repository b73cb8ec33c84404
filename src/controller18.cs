using UnityEngine;

/// <summary>
/// Holds left, centre and right flags, and Start marks centre as the pressed one.
/// </summary>
public class controller18 : MonoBehaviour {

	public Transform dogouter;
	public AudioClip click1;
	public AudioClip click2;
	public bool IsLeftDown;
	public bool IsCenterDown;
	public bool IsRightDown;
	// Use this for initialization
	void Start () {
		//left
		IsLeftDown = false;
		//centre
		IsCenterDown = true;
		//right
		IsRightDown = false;
	}
	
	public void buttonL(){
	}

	public void buttonR(){
	}
}
