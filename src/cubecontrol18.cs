using UnityEngine;

public class cubecontrol18 : MonoBehaviour {
	public Texture SwitchTexture;
	public Texture NormalTexture;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// The parent shows SwitchTexture while an object named exactly LEFT or RIGHT is inside. Using
	/// material gives this renderer its own copy, so other tiles keep their texture.
	/// </summary>
	void OnTriggerEnter(Collider other){
		//left right
		if (other.gameObject.name.Equals ("LEFT") || other.gameObject.name.Equals ("RIGHT")) {
			//switch on
			transform.parent.GetComponent<Renderer> ().material.mainTexture = SwitchTexture;
		}

	}

	void OnTriggerExit(Collider other){
		//left right
		if (other.gameObject.name.Equals ("LEFT") || other.gameObject.name.Equals ("RIGHT")) {
			//switch off
			transform.parent.GetComponent<Renderer> ().material.mainTexture = NormalTexture;
		}
	}
}
