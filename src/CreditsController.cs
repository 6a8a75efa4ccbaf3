/*
 * A button handler that shows the credits panel assigned in the inspector.
 */
using UnityEngine;

public class CreditsController : MonoBehaviour {
    [SerializeField]
    private GameObject creditsDisplay;

    public void ShowCreditsDisplay()
    {
        creditsDisplay.SetActive(true);
    }
}
