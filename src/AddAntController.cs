/*
 * Finds the option-game spawner at start and spawns one enemy each time AddAnt is called.
 */
using UnityEngine;

public class AddAntController : MonoBehaviour
{
    private SpawnerForOptionGame spawnerGame;

    private void Start()
    {
        spawnerGame = FindObjectOfType<SpawnerForOptionGame>();
    }

    public void AddAnt()
    {
        spawnerGame.SpawnEnemy();
    }



}
