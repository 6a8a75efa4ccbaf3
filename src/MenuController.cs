/*
 * On Start, logs in to the social service and removes the banner ad. On any frame where Escape is
 * pressed, it quits the application.
 */
using UnityEngine;

public class MenuController : MonoBehaviour
{
    void Start()
    {
        SYMETRO.Social.SocialAccess.Instance.Login();
        Ads();
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    void Ads()
    {
        SYMETRO.Ads.AdController.Instance.DestroyBanner();
    }
}
