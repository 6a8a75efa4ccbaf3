/*
 * Spawns one enemy on a random screen edge per SpawnEnemy call, raising SPlatterMania first, and
 * keeps every spawned enemy in a list. Once the list reaches 100, Update removes dead ants from it
 * and destroys them after a delay, leaving living ants untouched. The edge choice matches the
 * round spawner: 0 or width gives a side edge, 1 or height a top or bottom edge.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpawnerForOptionGame : MonoBehaviour
{
    [SerializeField]
    private GameObject enemyPrefab;
    private GameObject newEnemy;
    int[] widthNumbers = { 0, Screen.width };
    int[] heightNumbers = { 1, Screen.height };
    private SpriteRenderer spriteRenderer;


    List<GameObject> enemyObjects;

    public event System.Action SPlatterMania;

    private void Start()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
        enemyObjects = new List<GameObject>();
    }

    private void Update()
    {
        if (enemyObjects.Count >= 100)
        {
            Debug.Log("enemycount " + enemyObjects.Count);
            // ToArray iterates a copy, so removing from the list inside the loop is allowed.
            foreach (GameObject enemyObject in enemyObjects.ToArray())
            {
                if (enemyObject.GetComponent<Ant2>().ReturnDeadState())
                {
                    // Removal stops once the list is under 60: starting from 100 with 50 dead, 41
                    // are removed, leaving 59.
                    if (enemyObjects.Count < 60)
                    {
                        break;
                    }
                    enemyObjects.Remove(enemyObject);
                    // The integer overload excludes the upper bound, so each body stays 10 to 49
                    // seconds before it is destroyed.
                    Destroy(enemyObject, Random.Range(10, 50));
                }
            }
        }
    }

    public void SpawnEnemy()
    {
        // Raised before spawning, and only when something has subscribed.
        if (SPlatterMania != null)
        {
            SPlatterMania();
        }

        
        spriteRenderer.sortingOrder = 0;

        int x = widthNumbers[Random.Range(0, widthNumbers.Length)];
        int y = heightNumbers[Random.Range(0, heightNumbers.Length)];

        int[] s = { y, x };

        int position = s[Random.Range(0, s.Length)];

        Vector2 spawnPosition;
        if (((position == 0) || (position == Screen.width)))
        {
            spawnPosition = Camera.main.ScreenToWorldPoint(new Vector2(position, Random.Range(0, Screen.height)));
        }
        else
        {
            spawnPosition = Camera.main.ScreenToWorldPoint(new Vector2(Random.Range(0, Screen.width), position));
        }

        newEnemy = Instantiate(enemyPrefab, spawnPosition, Quaternion.identity);

        newEnemy.transform.localScale = newEnemy.transform.localScale * Random.Range(0.5f, 1.3f);

        enemyObjects.Add(newEnemy);

    }
}
