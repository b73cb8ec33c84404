/*
 * Spawns spiders around patty in an endless loop. Start waits 2 seconds and calls ScheduleSpawn,
 * which picks one of four diagonal offsets. The chosen SetOffset coroutine waits 0.5 seconds,
 * stores the offset in the shared offsetX and offsetZ fields, and calls joint to start create.
 * create spawns a spider at that offset, waits 1 second and calls ScheduleSpawn again, so a new
 * spider appears about every 1.5 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class sleep2 : MonoBehaviour {
	public Transform spider1;
	public Transform spider2;
	public Transform spawnedSpider;
	public Transform patty;
	public int rand1, rand2, offsetX, offsetZ;


	public virtual IEnumerator  Start (){
		offsetX = 0;
		offsetZ = 0;
		yield return new WaitForSeconds (2);
		ScheduleSpawn ();
	}

	public virtual void  ScheduleSpawn (){
		// rand1 is 0 to 9: values 0-1 give (+5,+5), 2-3 give (-5,+5), 4-5 give (-5,-5) and 6-9
		// give (+5,-5), so the last corner is chosen 40% of the time.
		rand1 = Random.Range (0, 10);
		if (rand1 < 2) {
			StartCoroutine (SetOffsetPositivePositive ());
		} else if (rand1 < 4) {
			StartCoroutine (SetOffsetNegativePositive ());
		}
		
		else if (rand1 < 6) {
			StartCoroutine (SetOffsetNegativeNegative ());
		} else if (rand1 < 10) {
			StartCoroutine (SetOffsetPositiveNegative ());
		}
	}

	public virtual IEnumerator  create (){
		
		// rand2 is 0 to 4, so spider1 is chosen for 0-1 (40%) and spider2 for 2-4 (60%). With
		// patty at (1,0,2) and offset (5,-5), the spider appears at (6,0,-3) facing patty.
		rand2 = Random.Range (0, 5);
		if (rand2 < 2) {
			spawnedSpider = (Transform)Instantiate (spider1, new Vector3 (patty.position.x + offsetX, patty.position.y, patty.position.z + offsetZ), Quaternion.Euler (0, 0, 0));
			spawnedSpider.gameObject.active = true;
			spawnedSpider.LookAt (patty);
			
		} 
		else if (rand2 < 5) {
			spawnedSpider = (Transform)Instantiate (spider2, new Vector3 (patty.position.x + offsetX, patty.position.y, patty.position.z + offsetZ), Quaternion.Euler (0, 0, 0));
			spawnedSpider.gameObject.active = true;
			spawnedSpider.LookAt (patty);
		}
		
		yield return new WaitForSeconds (1);
		ScheduleSpawn ();
	}

	public virtual void  joint (){
		StartCoroutine (create ());
	}

	public virtual IEnumerator  SetOffsetPositivePositive (){
		yield return new WaitForSeconds (0.5f);
		offsetX = 5;
		offsetZ = 5;
		joint ();
	}

	public virtual IEnumerator  SetOffsetNegativePositive (){
		yield return new WaitForSeconds (0.5f);
		offsetX = -5;
		offsetZ = 5;
		joint ();
	}

	public virtual IEnumerator  SetOffsetNegativeNegative (){
		yield return new WaitForSeconds (0.5f);
		offsetX = -5;
		offsetZ = -5;
		joint ();
	}

	public virtual IEnumerator  SetOffsetPositiveNegative (){
		yield return new WaitForSeconds (0.5f);
		offsetX = 5;
		offsetZ = -5;
		joint ();
	}

	public virtual void  Main (){
	}
}
