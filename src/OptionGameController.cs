/*
 * Loads the scene named OptionGame when OptionGame is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OptionGameController : MonoBehaviour
{
    public void OptionGame()
    {
        SceneManager.LoadScene("OptionGame");
    }
}
