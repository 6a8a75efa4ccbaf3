/*
 * Finds the option-game controller at start and forwards RemoveAllAnts to it, clearing enemies,
 * blood and score.
 */
using UnityEngine;

public class RemoveAntController : MonoBehaviour
{
    private GameControllerForOptionGame gameController;


    private void Start()
    {
        gameController = FindObjectOfType<GameControllerForOptionGame>();
    }

    public void RemoveAllAnts()
    {
        gameController.RemoveObjects();
    }

}
