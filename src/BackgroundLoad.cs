/*
 * Spawns one randomly chosen background prefab at the world origin. Its sorting order is set to -3
 * so that blood spots (-2) and hit ants (-1) draw above it.
 */
using System.Collections.Generic;
using UnityEngine;


public class BackgroundLoad : MonoBehaviour
{

    [SerializeField] private List<GameObject> backGround;
    private bool roundActive;

    // Use this for initialization
    void Start()
    {
        SpawnBackground();
    }

    private void SpawnBackground()
    {
        GameObject bg = backGround[Random.Range(0, backGround.Count)];
        // The order is set on the source object before Instantiate, so the clone copies it.
        bg.GetComponent<SpriteRenderer>().sortingOrder = -3;
        Instantiate(bg, Vector3.zero, Quaternion.identity);


    }
}
