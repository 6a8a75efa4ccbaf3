/*
 * Turns clicks during an active round into hits on ants and tracks kill chains. A kill less than
 * 0.7 s after the previous kill lengthens the chain; ShowMultikill spawns a popup for it, sets the
 * round controller's multiplier to the chain length and updates the label. Gaps of more than 0.7 s
 * reset the label to x0 and the multiplier to 1. When the round stops, SendStats hands the counts
 * to DataController and subscribers once.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using I2.Loc;

public class Raycasthit : MonoBehaviour
{
    [SerializeField]
    private LayerMask layerMask;
    private bool activeGame;
    private GameController gameController;
    private DataController dataController;
    private GameObject go;


    //timer
    private float time;
    /// <summary>
    /// All three times are read from the time field, not Time.time: previousKillTime measures
    /// chains, lastKillTime marks the latest kill and noHitTime the latest hit of any kind.
    /// </summary>
    private float previousKillTime;
    private float lastKillTime;
    private float noHitTime;

    //multiplier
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

    public event Action<int> KillsRecord;
    public event Action<int> InsaneTapsRecord;
    public event Action<int> AllTapsRecord;
    public event Action DoubleKill;
    public event Action TripleKill;
    public event Action MultiKill;
    public event Action InsaneKill;
    public event Action<int> FirstKill;


    private int insaneTaps;
    private int tapsCounter;
    /// <summary>
    /// insaneTaps keeps the longest chain above 15, tapsCounter counts every click in an active
    /// round and kills counts kill readings.
    /// </summary>
    private int kills;

    private bool stats;

    
    // Start is called before the first frame update
    void Start()
    {
        
        gameController = FindObjectOfType<GameController>();
        dataController = FindObjectOfType<DataController>();
        time = 0f;
        previousKillTime = 0f;
        lastKillTime = 0f;
        multiKillValue = 0;
        insaneTaps = 0;
        tapsCounter = 0;
        kills = 0;
        stats = false;
        source = GetComponent<AudioSource>();
        source.clip = hitAnt;


    }

    void Update()
    {
        activeGame = gameController.RoundActive();
        time += Time.deltaTime;
        // Escape and the stats branch sit in else branches, so they are skipped on frames with a
        // click during an active round.
        if (Input.GetMouseButtonDown(0)&&activeGame)
        {

            tapsCounter += 1;
            
            Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // A zero direction makes this a point test, returning every collider on the mask at
            // the cursor, so one click can hit several overlapping ants.
            RaycastHit2D[] hitArray = Physics2D.RaycastAll(mousePosition, Vector2.zero, 100, layerMask.value);
            foreach (RaycastHit2D hit in hitArray)
            { 
                if (hit.collider != null)
                { 
                    noHitTime = time;
                    Ant ant = hit.collider.gameObject.GetComponent<Ant>();
                    
                    source.Play();
                    ant.GetHit();

                    // A reading of 3 after GetHit is treated as the kill, so only the hit that
                    // produces 3 counts.
                    if (ant.EnemyHealth() == 3)
                    {
                        lastKillTime = time;
                        place = ant.ReturnDeathPosition();
                        kills += 1;
                        TimeHit(time);
                    }

                    // Only a non-kill hit can pass, since a kill just set lastKillTime to time.
                    if ((time - lastKillTime > 0.7f))
                    {
                        multiplierDisplay.text = ScriptLocalization.Get("Multiplier") + " x0";
                        gameController.SetMultiplier(1);
                    }
                }
            }
        }
        else if(Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene("MenuScreen");
        }
        else if(!activeGame && !stats)
        {
            SendStats();
            // stats is only reset in Start, so stats are sent once per scene load.
            stats = true;
        }
        // Runs every frame; noHitTime starts at 0, so from 0.7 s into the scene until the first
        // hit this keeps resetting the multiplier.
        if ((time - noHitTime > 0.7f))
        {
            multiplierDisplay.text = ScriptLocalization.Get("Multiplier") + " x0";
            gameController.SetMultiplier(1);
        }
        
    }


    /// <summary>
    /// With a chain at 1 from a kill at 2.0, kills at 2.5 and 3.1 raise it to 2 and 3, and a kill
    /// at 4.0 resets it to 1; previousKillTime is set last so the next call measures from this
    /// kill.
    /// </summary>
    private void TimeHit(float t)
    {

        float dif = t - previousKillTime;
        if (dif < 0.7f )
        {
            multiKillValue += 1;
        }
        else
        {
            multiKillValue = 1;
            gameController.SetMultiplier(1);
            multiplierDisplay.text = ScriptLocalization.Get("Multiplier")+" x0";
        }

        ShowMultikill(multiKillValue);

        previousKillTime = t;
    }

    /// <summary>
    /// Chain 1 shows no popup; 2 and 3 have their own prefabs, 4 to 15 share one and above 15 uses
    /// the insane prefab, each placed at the last death spot and reparented to the canvas keeping
    /// world position.
    /// </summary>
    private void ShowMultikill(int multiplier)
    {
        if ((multiplier > 1) && (multiplier <= 15))
        {
            switch (multiplier)
            {
                case 2:
                    go = Instantiate(doubleKill, place, Quaternion.identity);
                    go.transform.SetParent(canvas.transform, true);
                    if (DoubleKill != null)
                    {
                        DoubleKill();
                    }    
                    break;
                case 3:
                    go = Instantiate(tripleKill, place, Quaternion.identity);
                    go.transform.SetParent(canvas.transform, true);
                    if (TripleKill != null)
                    {
                        TripleKill();
                    }
                    break;
                default:
                    go = Instantiate(multiKill, place, Quaternion.identity);
                    go.transform.SetParent(canvas.transform, true);
                    if (MultiKill != null)
                    {
                        MultiKill();
                    }
                    break;
            }
        }
        else if (multiplier > 15)
        {
            go = Instantiate(insaneKill, place, Quaternion.identity);
            go.transform.SetParent(canvas.transform, true);
            if (insaneTaps < multiplier)
            {
                insaneTaps = multiplier;
            }

            if (InsaneKill != null)
            {
                InsaneKill();
            }
        }

        gameController.SetMultiplier(multiplier);
        
        string multi = multiplier.ToString();
        string displayMulti = (multiplier > 1) ? "<color=red> x" + multi + "</color>" : " x" + multi;
        multiplierDisplay.text = ScriptLocalization.Get("Multiplier") + displayMulti;
    }

    /// <summary>
    /// The total taps are read back from DataController after storing this round's count; each
    /// event is raised only when it has subscribers.
    /// </summary>
    private void SendStats()
    {
        Debug.Log("sendstats called");
        dataController.SetAllTaps(tapsCounter);

        if(KillsRecord != null)
        {
            KillsRecord(kills);
        }

        if (InsaneTapsRecord != null)
        {
            InsaneTapsRecord(insaneTaps);
        }

        if (AllTapsRecord != null)
        {
            AllTapsRecord(dataController.GetAllTaps());
        }

        if (FirstKill != null)
        {
            FirstKill(kills);
        }

    }
}
