/*
 * Runs one timed round and its end screen. Start reads the 25-second limit from DataController,
 * preloads an interstitial ad, shows a banner and sets the trial flag. Update counts down,
 * refreshes the localized time and score texts, plays a warning clip once near the end and calls
 * EndRound at zero. EndRound saves and shows the best score and briefly hides the end-screen
 * buttons. It then raises LeaderboardScore, AntsScoreRecord and, when an earlier nonzero best is
 * beaten, BeatHighscore. Ants add points through SetPlayerScore, scaled by a multiplier that
 * someone must set through SetMultiplier.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;




public class GameController : MonoBehaviour
{
    private bool isRoundActive;
    private float roundTime;

    [SerializeField]
    private Text TimeDisplayText;
    [SerializeField]
    private Text ScoreDisplayText;

    [SerializeField]
    private GameObject roundEndDisplay;
    [SerializeField]
    private Text CurrentScorePoints;
    [SerializeField]
    private Text BestScorePoints;
    [SerializeField]
    private Text BestScoreText;
    [SerializeField]
    private Button[] buttonsToHide;

    private int playerScore;
    DataController dataController;
    
    /// <summary>
    /// The multiplier starts at 0, so points added before SetMultiplier is called count for
    /// nothing.
    /// </summary>
    private int multiplier;

    [SerializeField] AudioClip victory, timeout;
    AudioSource source;
    bool sound;

    public event Action<int> AntsScoreRecord;
    public event Action BeatHighscore;
    public event Action<int> LeaderboardScore;


    // Use this for initialization
    void Start()
    {
        dataController = FindObjectOfType<DataController>();
        isRoundActive = true;
        playerScore = 0;
        roundTime = dataController.GetTimeLimit();
        multiplier = 0;
        source = GetComponent<AudioSource>();
        sound = true;
        Ads();
        // BloodBath only prunes old spots while this flag is false. MenuButtonController clears
        // the flag when it returns to the menu.
        dataController.SetTrialGame(true);
        
    }

    // Update is called once per frame
    void Update()
    {
        if (isRoundActive)
        {
            roundTime -= Time.deltaTime;
            DisplayPlayerTimer(roundTime);
            DisplayPlayerScore();

            // The warning clip plays once, in the first frame the remaining time is 5.9 s or less.
            // Clearing sound stops it from repeating.
            if (roundTime <= 5.9f && sound)
            {
                Debug.Log("roundtime"+roundTime);
                source.PlayOneShot(timeout, 1);
                sound = false;
            }


            if (roundTime <= 0)
            {
                // The flag is cleared before EndRound so that Update does not end the round again
                // on the next frame.
                isRoundActive = false;
                EndRound();

            }
        }
    }

    private void EndRound()
    {
        roundEndDisplay.SetActive(true);
        int topPlayerPoint = dataController.GetPlayerPoints();

        if(playerScore > topPlayerPoint)
        {
            source.PlayOneShot(victory, 1);
            BestScoreText.text = "<size=60><color=red>"+ I2.Loc.ScriptLocalization.Get("new_personal_best") + "</color></size>";
            dataController.SetPlayerPoints(playerScore);
            // A first-ever score, when the stored value is 0, saves a new best but does not raise
            // BeatHighscore.
            if(topPlayerPoint != 0 && BeatHighscore != null)
            {
                BeatHighscore();
            }

        }
        CurrentScorePoints.text = playerScore.ToString();
        BestScorePoints.text = "<color=red>" + dataController.GetPlayerPoints().ToString() + "</color>";
        // The buttons are hidden now and shown again by the coroutine 0.75 s later.
        setVisiblityOfButtons(false);
        StartCoroutine(deferedEndDisplay(.75f));
        if (LeaderboardScore != null)
        {
            LeaderboardScore(playerScore);
        }
        if(AntsScoreRecord != null)
        {
            AntsScoreRecord(playerScore);
        }
    }

    private IEnumerator deferedEndDisplay(float seconds)
    {
        yield return new WaitForSeconds(seconds);
        setVisiblityOfButtons(true);
    }

    private void setVisiblityOfButtons(bool visible)
    {
        foreach (Button b in buttonsToHide)
        {
            b.gameObject.SetActive(visible);
        }
    }

    public bool RoundActive()
    {
        return isRoundActive;
    }

    public void SetRoundActive(bool b)
    {
        isRoundActive = b;
    }

    private void DisplayPlayerScore()
    {
        ScoreDisplayText.text = I2.Loc.ScriptLocalization.Get("Score")+" "+ playerScore;
    }

    public void SetPlayerScore(int score)
    {
        // With a multiplier of 3, SetPlayerScore(1) adds 3.
        playerScore += multiplier * score;
    }

    private void DisplayPlayerTimer(float t)
    {
        TimeDisplayText.text = I2.Loc.ScriptLocalization.Get("Time")+" "+ Mathf.Round(t).ToString();
    }

    public void SetMultiplier(int multi)
    {
        // Values below 1, including 0 and negatives, become 1, so after this call points always
        // count.
        if (multi >= 1)
        {
            multiplier = multi;
        }
        else
        {
            multiplier = 1;
        }


    }

    void Ads()
    {
        SYMETRO.Ads.AdController.Instance.PreloadInterestial();
        SYMETRO.Ads.AdController.Instance.ShowBanner();
    }

}
