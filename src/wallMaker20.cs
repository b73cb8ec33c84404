using System;
using UnityEngine;
using UnityEngine.Serialization;

/// <summary>
/// Spawns a copy of this wall 40 units further along z when the object named "DOG" enters its
/// trigger.
/// </summary>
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
        if (((UnityEngine.Object) ((Component) other).gameObject).name.Equals("DOG"))
        {
            Debug.Log((object) "GameON");
            ((UnityEngine.Object) ((Component) this).transform).name = "WALL";
            // The copy keeps this trigger script, so each wall spawns the next and the wall
            // repeats indefinitely.
            UnityEngine.Object.Instantiate(((Component) ((Component) this).transform).gameObject, new Vector3(((Component) this).transform.position.x, ((Component) this).transform.position.y, ((Component) this).transform.position.z + 40), Quaternion.Euler(0, 0, 0));
        }
    }

    public virtual void Main()
    {
    }
}
