/*
 * Holds settings and stats shared between scenes. The high score and the lifetime tap count are
 * read and written through PlayerPrefs. The round length is fixed at 25 seconds. The trial flag is
 * a plain field, so it lasts only as long as this instance.
 */
using UnityEngine;

public class DataController : MonoBehaviour
{

    private const float timeLimitInSeconds = 25f;
    bool trialGame;


	public void SetPlayerPoints (int score)
    {
        // This overwrites the stored value unconditionally. GameController compares the scores
        // before calling it.
        PlayerPrefs.SetInt("highscore", score);
	}

    public int GetPlayerPoints()
    {
        return PlayerPrefs.GetInt("highscore", 0);
    }

    public float GetTimeLimit()
    {
        return timeLimitInSeconds;
    }

    public void SetAllTaps(int taps)
    {
        // Taps accumulate: with 100 stored, SetAllTaps(20) stores 120.
        taps += GetAllTaps();
        PlayerPrefs.SetInt("allTaps", taps);
    }

    public int GetAllTaps()
    {
        return PlayerPrefs.GetInt("allTaps", 0);
    }

    public void SetTrialGame(bool b)
    {
        trialGame = b;
    }

    public bool GetTrialGame()
    {
        return trialGame;
    }

}
