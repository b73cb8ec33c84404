/*
 * Spins its object every frame at per-axis rates in degrees per second, about its own axes when
 * local is true and about the world axes otherwise.
 */
using UnityEngine;

[System.Serializable]
public class FS_rotateThis:MonoBehaviour
{
    public float rotationSpeedX = 90;


    public float rotationSpeedY;


    public float rotationSpeedZ;


    public bool local = true;


    private Vector3 rotationVector;


    public virtual void Update()
    {
        if (local == true)
            transform.Rotate((Vector3)(new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ) * Time.deltaTime));

        if (!(local))
            transform.Rotate((Vector3)(new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ) * Time.deltaTime), Space.World);
    }

    public FS_rotateThis() {
        rotationVector = new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ);
    }
}
