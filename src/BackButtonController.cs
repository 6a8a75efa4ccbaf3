/*
 * A button handler that loads the "MenuScreen" scene, replacing the current one.
 */
using UnityEngine.SceneManagement;
using UnityEngine;



public class BackButtonController : MonoBehaviour {

	public void MenuScreen()
    {
        SceneManager.LoadScene("MenuScreen");

    }
}
