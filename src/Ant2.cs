/*
 * Moves an enemy toward random on-screen points and tracks hits on it. Each frame it steps toward
 * a target taken from a random screen pixel converted to world space, turns toward it, and picks a
 * new target on arrival. The first GetHit stops it, plays the death animation, leaves blood and
 * scores once through the option-game controller. The accessors let the hit and spawner code read
 * health, the death spot and the dead flag.
 */
using UnityEngine;

public class Ant2 : MonoBehaviour
{
    private Vector2 positionToMove;
    private float speed;
    private Quaternion lookRotation;
    const int fullEnemyHealth = 4;
    private int enemyHealth = fullEnemyHealth;
    private Animator animator;
    private SpriteRenderer spriteRenderer;
    private int playerPoints;
    private BloodBath bloodBath;
    private GameControllerForOptionGame gameController;
    private Vector2 deathPosition;
    private bool deadState;


    private void Start()
    {
        playerPoints = 0;
        animator = GetComponent<Animator>();
        spriteRenderer = GetComponent<SpriteRenderer>();
        bloodBath = FindObjectOfType<BloodBath>();
        gameController = FindObjectOfType<GameControllerForOptionGame>();
        speed = 3f;
        positionToMove = Camera.main.ScreenToWorldPoint(new Vector2(Random.Range(0, Screen.width), Random.Range(0, Screen.height)));
        deadState = false;
    }

    private void Update()
    {
        RandomMovement();
    }

    private void RandomMovement()
    {
        transform.position = Vector2.MoveTowards(transform.position, positionToMove, speed * Time.deltaTime);

        Vector2 dir = positionToMove - (Vector2)transform.position;
        float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
        Quaternion rotation = Quaternion.AngleAxis(angle, Vector3.forward);
        // Turns at most 20 degrees per frame, so the sprite swings to a new heading over a few
        // frames instead of snapping.
        transform.rotation = Quaternion.RotateTowards(transform.rotation, rotation, 20f);

        // Exact equality holds because MoveTowards lands on the target once the remaining distance
        // is less than one step.
        if ((Vector2)transform.position == positionToMove)
        {
            positionToMove = Camera.main.ScreenToWorldPoint(new Vector2(Random.Range(0, Screen.width), Random.Range(0, Screen.height)));
        }
    }

    public void GetHit()
    {
        enemyHealth -= 1;
        spriteRenderer.sortingOrder = -1;
        animator.SetTrigger("die");

        // Health 3, 2, 1 and 0 all pass, so each of the first four hits leaves blood at a point
        // jittered up to 0.5 units; from the fifth hit health is negative and no blood is added.
        if ((enemyHealth < fullEnemyHealth) && (enemyHealth >= 0))
        {
            speed = 0;
            deathPosition = (Vector2)transform.position+ new Vector2(Random.Range(-0.5f, 0.5f), Random.Range(-0.5f, 0.5f));
            bloodBath.BloodFloor(deathPosition);
        }

        // True only on the first hit (4 to 3), so playerPoints goes from 0 to 1 once and 1 is
        // passed as the base score.
        if (enemyHealth == fullEnemyHealth - 1)
        {
            deadState = true;
            playerPoints += 1;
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

    public bool ReturnDeadState()
    {
        return deadState;
    }
}
