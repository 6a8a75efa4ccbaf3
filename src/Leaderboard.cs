/*
 * Reports each round's final score to the social service's leaderboard. It subscribes to the scene
 * GameController's LeaderboardScore event in Start, so the GameController must exist by then.
 */
using UnityEngine;


public class Leaderboard : MonoBehaviour
{
    private void Start()
    {
        FindObjectOfType<GameController>().LeaderboardScore += GameController_LeaderboardScore;
    }

    private void GameController_LeaderboardScore(int score)
    {
        SYMETRO.Social.SocialAccess.Instance.ReportScore("com.syrolin.leaderboard.score", score);
    }
}
