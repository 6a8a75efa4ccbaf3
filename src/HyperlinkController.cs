/*
 * A button handler that opens a fixed web address through Application.OpenURL.
 */
using UnityEngine;

public class HyperlinkController : MonoBehaviour
{
    public void OpenURL()
    {
        Application.OpenURL("http://www.zaltavik.games");
    }
}
