/*
 * Lays out a row of boxes ahead of this trigger when an object whose name starts with DOG enters
 * it. maker, maker2 and maker3 recurse, and each pass advances Offset, places a box or widens the
 * gap, and increments count. After the fifth pass, the make prefab is spawned at the end of the
 * row.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[System.Serializable]
public class basemaker15 : MonoBehaviour {
public int rand;
public Transform LastSpawned;

public Transform box;
public Transform make;

public int count;
public int Offset; 
public int Spacing; 

	public virtual void  Start (){
        
        count = 1;
        Offset = 0;
        Spacing = 0;
	}

	
	

 public virtual void  Update (){
	
}



public virtual void  OnTriggerEnter ( Collider  other  ){
if (other.gameObject.name.StartsWith("DOG"))maker();
}

public virtual void  maker (){
        rand = Random.Range(0, 3);
        if (count <= 5)
        {
            // Spacing truncates Offset times 2.4, so an Offset of 1 gives 2 and an Offset of 2
            // gives 4.
            Offset++; Spacing = (int)(Offset*2.4f);
            if (rand == 0)Instantiate(box, new Vector3(this.transform.position.x + Spacing, this.transform.position.y, this.transform.position.z), Quaternion.Euler(0, 0, 0));
            else if (rand == 1)Offset = Offset + 2;
            else if (rand == 2)Offset = Offset + 3;
            maker2();

        }
        else
        {
            // count is never reset, so any later trigger comes straight here and places one make
            // at Spacing 2.
            Offset++; Spacing = (int)(Offset * 2.4f);
            LastSpawned = (Transform) Instantiate(make,new Vector3(this.transform.position.x + Spacing , this.transform.position.y , this.transform.position.z) , Quaternion.Euler (0 , 0 , 0) );
                    LastSpawned.name = "MAKE(Clone)";
            Spacing = 0;
            Offset = 0;

        }
    }
    public virtual void maker2()
    {
        
        count++;
        maker3();
    }
    public virtual void maker3()
    {
        maker();
    }
}
