/*
 * Hides level lock icons on Start according to the saved lvl value. Locker disables lockObjects[0]
 * through lockObjects[lvl-2], so lvl 4 hides the first three, and lvl 0 or 1 hides none.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;

[Serializable]
public class unlocklevel : MonoBehaviour
{
    [FormerlySerializedAs("lkno")]
    public int unlockedCount;

    [FormerlySerializedAs("lno")]
    public int levelNumber;

    [FormerlySerializedAs("i")]
    public int index;

    [FormerlySerializedAs("lcks")]
    public Transform[] lockObjects;

    public unlocklevel()
    {
    }

    public virtual void Start()
    {
        unlockedCount = 1;
        levelNumber = PlayerPrefs.GetInt("lvl", 0);
        Debug.Log("Level number : " + levelNumber);

        locker();
    }

    public virtual void locker()
    {
        if (levelNumber > 1)
        {
            // lockObjects needs at least lvl minus 1 entries, or the loop indexes past its end.
            for (index = 2; index <= levelNumber; index++)
            {
                lockObjects[index - 2].gameObject.active = false;
            }
        }
    }

    public virtual void Main()
    {
    }
}
