/*
 * Spawns a red or blue object beside the left marker and another beside the right one, then
 * repeats every two seconds. The chain runs from generate to next1 and next2 and back to generate,
 * with no stop condition.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
	public class L5controller : MonoBehaviour {


	public Text life;
	public Text score;

	public int rand1;
	public Transform slider;
	public Transform left;
	public Transform right;
	public Transform red;
	public Transform blue;

	


	public virtual void  Start (){
	
		life.gameObject.active = true;
		score.gameObject.active = true;
		slider.gameObject.active = true;
		
		generate();
		
		
	}

	// Update is called once per frame
	public virtual void  Update (){
	
	}

	public virtual void  generate (){
	
		// 0 gives red on both sides, 1 gives blue left and red right, and 2 gives red left and
		// blue right, so blue never appears on both sides.
		rand1 = Random.Range(0,3);
	if(rand1 == 0){
	
			// The left copy sits 2 units right of and 2.6 above its marker, and the right copy
			// mirrors it 2 units to the left.
			Instantiate(red,new Vector3(left.position.x+2,left.position.y+2.6f,left.position.z), Quaternion.Euler(0,0,0));
			Instantiate(red,new Vector3(right.position.x-2,right.position.y+2.6f,right.position.z), Quaternion.Euler(0,0,0));
		
			}
		
	else if(rand1 == 1){
		
			Instantiate(blue,new Vector3(left.position.x+2,left.position.y+2.6f,left.position.z), Quaternion.Euler(0,0,0));
			Instantiate(red,new Vector3(right.position.x-2,right.position.y+2.6f,right.position.z), Quaternion.Euler(0,0,0));
		
			}
			
	else if(rand1 == 2){
		
			Instantiate(red,new Vector3(left.position.x+2,left.position.y+2.6f,left.position.z), Quaternion.Euler(0,0,0));
			Instantiate(blue,new Vector3(right.position.x-2,right.position.y+2.6f,right.position.z), Quaternion.Euler(0,0,0));
		
			}
		StartCoroutine(next1());
	}

	public virtual IEnumerator next1 (){
		
		yield return new WaitForSeconds (2f);
	next2();
	}

	public virtual void  next2 (){
		
		generate();
		
	}

}
