/*
 * A button handler that opens the social service's achievements screen through its singleton.
 */
using UnityEngine;

public class ArchievementsController : MonoBehaviour
{
    public void LoadArchievements()
    {
        SYMETRO.Social.SocialAccess.Instance.ShowArchivements();
    }
}
