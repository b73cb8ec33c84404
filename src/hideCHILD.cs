/*
 * Shows one of seven dog models, chosen by the saved Dno value, and renames it D so that lookups
 * for a child named D find the selected dog. All seven are hidden first. Indices 1 to 7 pick the
 * matching model, and any other value, including 0 for an unset key, falls back to Dog1.
 */
using System;
using UnityEngine;

[System.Serializable]
public class hideCHILD : MonoBehaviour
{
    public int DogIndex;

    public Transform Dog1;

    public Transform Dog2;

    public Transform Dog3;

    public Transform Dog4;

    public Transform Dog5;

    public Transform Dog6;

    public Transform Dog7;

    public virtual void Start()
    {
        Dog1.gameObject.active = false;
        Dog2.gameObject.active = false;
        Dog3.gameObject.active = false;
        Dog4.gameObject.active = false;
        Dog5.gameObject.active = false;
        Dog6.gameObject.active = false;
        Dog7.gameObject.active = false;
        // The value is read after every model is hidden, so the one activated below is the only
        // visible dog. For example, Dno 4 shows Dog4.
        DogIndex = PlayerPrefs.GetInt("Dno", 0);
        if (DogIndex == 1)
        {
            Dog1.gameObject.active = true;
            Dog1.name = "D";
        } else if (DogIndex == 2)
        {
            Dog2.gameObject.active = true;
            Dog2.name = "D";
        } else if (DogIndex == 3)
        {
            Dog3.gameObject.active = true;
            Dog3.name = "D";
        } else if (DogIndex == 4)
        {
            Dog4.gameObject.active = true;
            Dog4.name = "D";
        } else if (DogIndex == 5)
        {
            Dog5.gameObject.active = true;
            Dog5.name = "D";
        } else if (DogIndex == 6)
        {
            Dog6.gameObject.active = true;
            Dog6.name = "D";
        } else if (DogIndex == 7)
        {
            Dog7.gameObject.active = true;
            Dog7.name = "D";
        } else
        {
            Dog1.gameObject.active = true;
            Dog1.name = "D";
        }
    }
}
