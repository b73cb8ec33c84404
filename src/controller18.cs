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
	
	/// <summary>
	/// Each press turns the dog a quarter turn about y towards its side, with click1 when it
	/// leaves the centre and click2 when it comes back; at its side's end it does nothing.
	/// </summary>
	public void buttonL(){
		if(IsCenterDown){
			GetComponent<AudioSource> ().PlayOneShot (click1);
			dogouter.transform.Rotate (0, -90, 0);
			IsCenterDown=false;
			IsLeftDown=true;
		}
		else if(IsRightDown){
			GetComponent<AudioSource> ().PlayOneShot (click2);
			dogouter.transform.Rotate (0, -90, 0);
			IsRightDown=false;
			IsCenterDown=true;
		}
	}

	public void buttonR(){
		if(IsCenterDown){
			GetComponent<AudioSource> ().PlayOneShot (click1);
			dogouter.transform.Rotate (0, 90, 0);
			IsCenterDown=false;
			IsRightDown=true;
		}
		else if(IsLeftDown){
			GetComponent<AudioSource> ().PlayOneShot (click2);
			dogouter.transform.Rotate (0, 90, 0);
			IsLeftDown=false;
			IsCenterDown=true;
		}
	}
}
