/*
 * A button handler that hides the credits panel assigned in the inspector.
 */
using UnityEngine;


public class CreditsBackButtonController : MonoBehaviour
{
    [SerializeField] private GameObject creditsDisplay;

    public void HideCreditsDisplay()
    {
        creditsDisplay.SetActive(false);
    }
}
