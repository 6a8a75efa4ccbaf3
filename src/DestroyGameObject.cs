/*
 * A static helper that calls Object.Destroy on each element of the array. Unity performs those
 * destructions at the end of the current frame.
 */
using UnityEngine;

public class DestroyGameObject
{


    public static void DestroyAllObjects(GameObject[] go)
    {
        for (int i = 0; i < go.Length; i++)
        {
            Object.Destroy(go[i]);
        }

    }
}
