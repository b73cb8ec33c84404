using UnityEngine;

public class control20 : MonoBehaviour {

	public int scrollDirection;
	public Transform dogOuter;
	public Transform menu;

	// Use this for initialization
	void Start () {
		// 1 for right 
		// -1 for left
		scrollDirection = 0;
	}

	/// <summary>
	/// While the menu is hidden, the dog scrolls 3 units per second in the held direction and stops
	/// at x = ±3.2.
	/// </summary>
	void Update () {
		//continue till reach end
		//menu screen not active
		if (this.menu.gameObject.active == false) {
			//right
			if (scrollDirection > 0) {
				//limit
				if(dogOuter.position.x >= 3.2f){
					
				}else{
					dogOuter.Translate (Vector3.right * Time.deltaTime * 3);
				}
			}
			//left
			else if (scrollDirection < 0) {
				//limit
				if(dogOuter.position.x <= -3.2f){
					
				}else{
					dogOuter.Translate (Vector3.left * Time.deltaTime * 3);
				}
				
			}
		}
	}
	public void left(){
		scrollDirection = -1;
		
	}
	public void right(){
		scrollDirection = 1;
	}
	/// <summary>
	/// This has to be called when the button is released; otherwise scrolling continues until the
	/// limit.
	/// </summary>
	public void StopScroll(){
		scrollDirection = 0;
	}
}
