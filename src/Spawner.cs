/*
 * Spawns enemies at random screen edges while the round controller reports an active round. Each
 * spawn waits a random 0.1 to 0.6 s, places a random-size prefab on one of the four edges and
 * counts it; at 15 counted enemies spawning pauses until SetActiveEnemies lowers the count.
 */
using UnityEngine;
using UnityEngine.Events;


public class Spawner : MonoBehaviour
{
    private bool activeGame;
    [SerializeField]
    private GameObject enemyPrefab;
    private GameObject newEnemy;
    private float nextSpawnTime;
    private float timeBetweenSpawn;
    private int activeEnemies;
    private GameController gameController;

    private SpriteRenderer spriteRenderer;

    void Start()
    {
        activeEnemies = 0;
        gameController = FindObjectOfType<GameController>();
        spriteRenderer = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        activeGame = gameController.RoundActive();

        if ((activeGame && Time.time > nextSpawnTime && activeEnemies < 15))
        {
            timeBetweenSpawn = Random.Range(0.1f, 0.6f);
            nextSpawnTime = Time.time + timeBetweenSpawn;
            
            // Sets this spawner's own sprite order, not the new enemy's.
            spriteRenderer.sortingOrder = 0;

            int[] widthNumbers = { 0, Screen.width };
            // The bottom edge uses 1 instead of 0, so it is not taken for the left edge by the
            // position == 0 test below.
            int[] heightNumbers = { 1, Screen.height };

            int x = widthNumbers[Random.Range(0, widthNumbers.Length)];
            int y = heightNumbers[Random.Range(0, heightNumbers.Length)];

            int[] s = { y, x};

            // Picks one edge value: 0 or Screen.width puts the enemy on a left or right edge at a
            // random height; 1 or Screen.height puts it on the bottom or top at a random x.
            int position = s[Random.Range(0, s.Length)];

            Vector2 spawnPosition;
            if (((position == 0)||(position == Screen.width)))
            {
                spawnPosition = Camera.main.ScreenToWorldPoint(new Vector2(position, Random.Range(0, Screen.height)));
            }
            else
            {
                spawnPosition = Camera.main.ScreenToWorldPoint(new Vector2(Random.Range(0, Screen.width), position));
            }

            newEnemy = Instantiate(enemyPrefab, spawnPosition, Quaternion.identity);

            // Float Random.Range is inclusive, so size ranges from half to 1.3 times the prefab
            // scale.
            newEnemy.transform.localScale = newEnemy.transform.localScale * Random.Range(0.5f, 1.3f);

            activeEnemies += 1;
        }
    }

    public void SetActiveEnemies()
    {
        activeEnemies -= 1;
    }
}
