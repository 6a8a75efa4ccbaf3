/*
 * A button handler that clears the trial flag on DataController and then loads "MenuScreen".
 * Clearing the flag re-enables blood-spot pruning in BloodBath.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuButtonController : MonoBehaviour
{
    DataController dataController;
    void Start()
    {
        dataController = FindObjectOfType<DataController>();
    }

    public void MenuScreen()
    {
        dataController.SetTrialGame(false);
        SceneManager.LoadScene("MenuScreen");
    }


}
