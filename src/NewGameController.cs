/*
 * A button handler that shows an interstitial ad and starts loading the "Game" scene
 * asynchronously. A second handler opens the social leaderboard.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class NewGameController : MonoBehaviour
{
    public void NewGame()
    {
        SYMETRO.Ads.AdController.Instance.ShowInterestial();
        SceneManager.LoadSceneAsync("Game");
    }

    public void ShowLeaderboard()
    {
        SYMETRO.Social.SocialAccess.Instance.ShowLeaderboard();

    }
}
