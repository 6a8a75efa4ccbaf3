/*
 * A button handler that opens the social service's leaderboard screen.
 */
using UnityEngine;


public class LeaderboardController : MonoBehaviour
{

    public void LoadHighscore()
    {
        SYMETRO.Social.SocialAccess.Instance.ShowLeaderboard();
    }


}
