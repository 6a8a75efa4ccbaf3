/*
 * Handles clicks in the option game, which has no round state, so every left click is processed.
 * Each collider under the cursor plays the hit sound and calls GetHit on its Ant2; a first hit is
 * a kill that may extend a chain of kills less than 0.7 s apart. The chain length drives a popup,
 * the option-game multiplier and a localized label, and both fall back to x0 and 1 after 0.7 s
 * without kills or hits.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using I2.Loc;

public class RaycasthitForOptionGame : MonoBehaviour
{
    [SerializeField]
    private LayerMask layerMask;
    private GameObject go;
    private GameControllerForOptionGame gameController;

    private float time;
    private float previousKillTime;
    private float lastKillTime;
    private float noHitTime;
    private int multiKillValue;

    [SerializeField]
    private GameObject doubleKill;

    [SerializeField]
    private GameObject tripleKill;

    [SerializeField]
    private GameObject multiKill;
    
    [SerializeField]
    private GameObject insaneKill;

    private Vector2 place;

    [SerializeField]
    private Text multiplierDisplay;

    [SerializeField]
    private GameObject canvas;

    [SerializeField]
    private AudioClip hitAnt;
    private AudioSource source;


    void Start()
    {
        gameController = FindObjectOfType<GameControllerForOptionGame>();
        time = 0f;
        previousKillTime = 0f;
        lastKillTime = 0f;
        multiKillValue = 0;
        source = GetComponent<AudioSource>();
        source.clip = hitAnt;
    }

    void Update()
    {
        time += Time.deltaTime;
        if (Input.GetMouseButtonDown(0))
        {
            Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // With a zero direction, every collider on the mask at the cursor point is returned,
            // so overlapping ants are all hit by one click.
            RaycastHit2D[] hitArray = Physics2D.RaycastAll(mousePosition, Vector2.zero, 100, layerMask.value);
            foreach (RaycastHit2D hit in hitArray)
            {
                if (hit.collider != null)
                {
                    noHitTime = time;
                    Ant2 ant = hit.collider.gameObject.GetComponent<Ant2>();
                    source.Play();
                    // GetHit adds this ant's score before TimeHit updates the multiplier, so a
                    // kill is scored with the multiplier set by the previous kill.
                    ant.GetHit();
                    // Health 3 appears only right after the first hit, so later hits on the same
                    // ant never count as kills.
                    if (ant.EnemyHealth() == 3)
                    {
                        lastKillTime = time;
                        place = ant.ReturnDeathPosition();
                        TimeHit(time);
                    }

                    if ((time - lastKillTime > 0.7f))
                    {
                        multiplierDisplay.text = ScriptLocalization.Get("Multiplier") + " x0";
                        gameController.SetMultiplier(1);
                    }
                }
            }
        }
        else if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene("MenuScreen");
        }
        // Checked every frame, including frames with a click; noHitTime starts at 0, so the
        // multiplier is pinned to 1 until hits begin.
        if ((time - noHitTime > 0.7f))
        {
            multiplierDisplay.text = ScriptLocalization.Get("Multiplier") + " x0";
            gameController.SetMultiplier(1);
        }    
    }

    /// <summary>
    /// Example: after a kill at 5.0 with the chain at 2, a kill at 5.6 makes it 3 and one at 6.5
    /// resets it to 1.
    /// </summary>
    private void TimeHit(float t)
    {
        if ((t - previousKillTime) < 0.7f )
        {
            multiKillValue += 1;
        }
        else
        {
            multiKillValue = 1;
            gameController.SetMultiplier(1);
            multiplierDisplay.text = ScriptLocalization.Get("Multiplier") + " x0";
        }

        ShowMultikill(multiKillValue);

        previousKillTime = t;
    }

    /// <summary>
    /// A chain of 1 only updates the multiplier and label; 2, 3, 4 to 15 and above 15 each spawn
    /// their popup at the last death spot under the canvas, keeping world position.
    /// </summary>
    private void ShowMultikill(int multiplier)
    {
        if ((multiplier > 1)&&(multiplier<=15))
        {
            switch (multiplier)
            {
                case 2:
                    go = Instantiate(doubleKill, place, Quaternion.identity);
                    go.transform.SetParent(canvas.transform, true);
                    break;
                case 3:
                    go = Instantiate(tripleKill, place, Quaternion.identity);
                    go.transform.SetParent(canvas.transform, true);
                    break;
                default:
                    go = Instantiate(multiKill, place, Quaternion.identity);
                    go.transform.SetParent(canvas.transform, true);
                    break;
            }
        }
        else if (multiplier > 15)
        {
            go = Instantiate(insaneKill, place, Quaternion.identity);
            go.transform.SetParent(canvas.transform, true);
        }

        gameController.SetMultiplier(multiplier);

        string multi = multiplier.ToString();
        // Chains above 1 are wrapped in red rich-text tags.
        string displayMulti = (multiplier > 1) ? "<color=red> x" + multi + "</color>" : " x" + multi;
        multiplierDisplay.text = ScriptLocalization.Get("Multiplier") + displayMulti;
    }

}
