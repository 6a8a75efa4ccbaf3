/*
 * Holds the option game's score and multiplier, redraws the localized score label every frame,
 * shows the ad banner at start, and on request clears all Enemy and Blood tagged objects and
 * resets the score.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using I2.Loc;
using SYMETRO.Ads;

public class GameControllerForOptionGame : MonoBehaviour
{
    //Score
    private int playerScore;
    
    private int multiplier;

    [SerializeField]
    private Text ScoreDisplayText;

    private GameObject[] enemyObjects;
    private GameObject[] blood;

    void Start()
    {
        playerScore = 0;
        multiplier = 0;
        Ads();
    }

    void Update()
    {
        DisplayPlayerScore();
    }

    public void RemoveObjects()
    {
        playerScore = 0;
        enemyObjects = GameObject.FindGameObjectsWithTag("Enemy");
        blood = GameObject.FindGameObjectsWithTag("Blood");
        DestroyGameObject.DestroyAllObjects(blood);
        DestroyGameObject.DestroyAllObjects(enemyObjects);
    }

    private void DisplayPlayerScore()
    {  
        ScoreDisplayText.text = ScriptLocalization.Get("Score") + " " + playerScore;
    }

    public void SetPlayerScore(int score)
    {
        // Adds the given points times the current multiplier, so 1 point at multiplier 3 adds 3;
        // before any SetMultiplier call the multiplier is 0 and nothing is added.
        playerScore += (multiplier * score);
    }

    public void SetMultiplier(int multi)
    {
        // Zero and negative values become 1.
        if (multi >= 1)
        {
            multiplier = multi;
        }
        else
        {
            multiplier = 1;
        }
    }

    private void Ads()
    {
        SYMETRO.Ads.AdController.Instance.ShowBanner();
    }
}
