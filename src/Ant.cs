/*
 * Moves an enemy sprite toward random on-screen points and handles the hits it takes. Each frame
 * Update steers it toward its current target, and when it arrives a new target is picked from a
 * random screen pixel converted to world space. GetHit is called from outside the class. Each hit
 * lowers health and plays the "die" trigger. While health is 3 down to 0, a hit also freezes the
 * ant and asks the shared BloodBath to drop a stain near it. Only the first hit notifies the
 * Spawner and adds to the GameController score.
 */
using UnityEngine;

public class Ant : MonoBehaviour
{

    private Vector2 positionToMove;

    private float speed;
    Quaternion lookRotation;
    /// <summary>
    /// Health starts at 4, so the first hit takes it to 3. GetHit keys its one-time scoring off
    /// that first step.
    /// </summary>
    private const int fullEnemyHealth = 4;
    int enemyHealth = fullEnemyHealth;
    Animator animator;
    SpriteRenderer spriteRenderer;
    int playerPoints;

    BloodBath bloodBath;
    Spawner spawner;
    GameController gameController;
    Vector2 deathPosition;
    // Use this for initialization
    void Start()
    {
        playerPoints = 0;
        animator = GetComponent<Animator>();
        spriteRenderer = GetComponent<SpriteRenderer>();
        bloodBath = FindObjectOfType<BloodBath>();
        spawner = FindObjectOfType<Spawner>();
        gameController = FindObjectOfType<GameController>();
        speed = 3.0f;
        // The target is a uniformly random pixel of the screen mapped through the main camera, so
        // the ant stays inside the visible area.
        positionToMove = Camera.main.ScreenToWorldPoint(new Vector2(Random.Range(0, Screen.width), Random.Range(0, Screen.height)));
    }

    private void Update()
    {
        RandomMovement();
    }

    private void RandomMovement()
    {
        transform.position = Vector2.MoveTowards(transform.position, positionToMove, speed * Time.deltaTime);
        Vector2 diff = positionToMove - (Vector2)transform.position;
        float rot_z = Mathf.Atan2(diff.y, diff.x) * Mathf.Rad2Deg;
        Quaternion lookAt = Quaternion.AngleAxis(rot_z, Vector3.forward);
        // The turn is capped at 20 degrees per frame rather than per second, so the ant turns
        // faster at higher frame rates.
        transform.rotation = Quaternion.RotateTowards(transform.rotation, lookAt, 20f);
        // Exact equality works because MoveTowards lands exactly on the target once the remaining
        // distance fits in one step.
        if ((Vector2)transform.position == positionToMove)
        {
            positionToMove = Camera.main.ScreenToWorldPoint(new Vector2(Random.Range(0, Screen.width), Random.Range(0, Screen.height)));
        }
    }


    public void GetHit()
    {
        enemyHealth--;
        // Sorting order -1 draws a hit ant above the blood spots (-2) and the background (-3), and
        // below default-order sprites.
        spriteRenderer.sortingOrder = -1;
        animator.SetTrigger("die");

        // Health values 3, 2, 1 and 0 each leave a new blood spot within half a unit of the ant.
        // Further hits (health -1 and below) spawn none.
        if (enemyHealth < fullEnemyHealth && enemyHealth >= 0)
        {
            speed = 0;
            deathPosition = (Vector2)transform.position + new Vector2(Random.Range(-0.5f, 0.5f), Random.Range(-0.5f, 0.5f));
            bloodBath.BloodFloor(deathPosition);

        }

        // This runs only on the 4-to-3 hit, so each ant scores once. playerPoints goes from 0 to
        // 1, and GameController multiplies that 1 by its current multiplier.
        if (enemyHealth == fullEnemyHealth - 1)
        {

            spawner.SetActiveEnemies();
            playerPoints++;
            gameController.SetPlayerScore(playerPoints);
        }

    }

    public int EnemyHealth()
    {
        return enemyHealth;
    }

    public Vector2 ReturnDeathPosition()
    {
        return deathPosition;
    }
}
