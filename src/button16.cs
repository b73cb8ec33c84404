using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The movement flags are read every frame in Update, so each touch handler only needs to set or
/// clear them.
/// </summary>
public class button16 : MonoBehaviour {

	public Transform foot;
	public Transform foot2;
	public Transform dogouter;
	public Transform doginner;
	public Transform patty;
	public bool isForward;
	public bool isBackward;
	public bool isRight;
	public bool isLeft;

	// Use this for initialization
	void Start () {
		isForward = false;
		isBackward = false;
		isRight = false;
		isLeft = false;
	
	}
	
	void Update () {

		//move
		// Forward and back move 5 units per second along the dog's own facing, and stop once the
		// level is over.
		if (isForward && !LevelSixteenController.isGameOver) {
			dogouter.Translate (Vector3.forward * Time.deltaTime * 5);
		}
		if(isBackward && !LevelSixteenController.isGameOver){
			dogouter.Translate (Vector3.back * Time.deltaTime * 5);
		}
		if(isRight && !LevelSixteenController.isGameOver){
			// Turns 3 degrees about the vertical axis each frame while held.
			dogouter.Rotate(0, 3,0 );
		}
		if (isLeft && !LevelSixteenController.isGameOver) {
			dogouter.Rotate(0,-3,0);
		}
	
	}
	public void forwardIN(){
		patty = doginner.transform.Find ("D");
		//borrot move
		patty.GetComponent<Animation> ().CrossFade ("run");
		//move
		isForward = true;
		//f arrow
		foot.gameObject.active=true;
	}

	/// <summary>
	/// Apart from Start, this is the only place in this class that clears the movement flags, so
	/// releasing forward stops every direction.
	/// </summary>
	public void forwardOUT(){
		patty = doginner.transform.Find ("D");
		//borrot idled
		patty.GetComponent<Animation>().CrossFade ("Idled");
		//move
		isForward = false;
		isRight = false;
		isBackward = false;
		isLeft = false;
		//arrows
		foot.gameObject.active=false;
		foot2.gameObject.active=false;
		
	}
	public void left(){
		foot2.gameObject.active=true;
		patty = doginner.transform.Find ("D");
		//borrot move
		patty.GetComponent<Animation>().CrossFade ("run");
		//dog move
		isLeft = true;
	}
	public void right(){
		foot2.gameObject.active=true;
		patty = doginner.transform.Find ("D");
		//borrot move
		patty.GetComponent<Animation>().CrossFade ("run");
		//dog move
		isRight = true;
	}
	public void backwardIN(){
		foot2.gameObject.active=true;
		patty = doginner.transform.Find ("D");
		//borrot move
		patty.GetComponent<Animation>().CrossFade ("run");
		//dog move
		isBackward = true;
	}

}
