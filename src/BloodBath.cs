/*
 * Spawns blood-spot sprites on request and keeps a list of the spawned spots. Ant.GetHit calls
 * BloodFloor with a position. Update trims the list once it reaches 100 entries, but only while
 * the DataController's trial flag is false.
 */
using System.Collections.Generic;
using UnityEngine;

public class BloodBath : MonoBehaviour
{


    [SerializeField] private List<GameObject> bloodObjects;
    int bloodCount;
    List<GameObject> bloodSpots;
    DataController dataController;
    // Use this for initialization
    void Start()
    {
        bloodCount = 0;
        bloodSpots = new List<GameObject>();
        dataController = FindObjectOfType<DataController>();

    }

    // Update is called once per frame
    void Update()
    {

        if (!dataController.GetTrialGame() && bloodSpots.Count >= 100)
        {
            Debug.Log("blood spots " + bloodSpots.Count);

            // The loop removes spots until fewer than 60 remain. Starting from 100, it removes 41
            // and stops at 59. Each removed spot is destroyed after a random whole number of
            // seconds from 10 to 49, so the spots fade out staggered. Iterating over a copy made
            // by ToArray allows Remove inside the loop.
            foreach (var blood in bloodSpots.ToArray())
            {
                if (bloodSpots.Count < 60)
                    break;
                bloodSpots.Remove(blood);
                Destroy(blood, Random.Range(10, 50));

            }
        }

    }

    public void BloodFloor(Vector2 place)
    {
        GameObject blood = bloodObjects[Random.Range(0, bloodObjects.Count)];
        // The order is set on the list entry before cloning, so the spawned spot draws at -2:
        // above the background and below hit ants.
        blood.GetComponent<SpriteRenderer>().sortingOrder = -2;
        bloodSpots.Add(Instantiate(blood, place, Quaternion.identity));


    }
}
