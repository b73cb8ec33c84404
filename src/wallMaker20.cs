/*
 * Extends a wall ahead of the player. When a collider named DOG enters this trigger, the object
 * renames itself WALL and clones itself 40 units further along z.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;

[Serializable]
public class wallMaker20 : MonoBehaviour
{
    public wallMaker20()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name.Equals("DOG"))
        {
            Debug.Log("GameON");
            this.transform.name = "WALL";
            // The clone carries this script, so reaching it spawns the next one.
            UnityEngine.Object.Instantiate(this.transform.gameObject, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z + 40), Quaternion.Euler(0, 0, 0));
        }
    }

    public virtual void Main()
    {
    }
}
