/*
 * Listens for the SPlatterMania event of the scene's SpawnerForOptionGame and unlocks one
 * achievement each time the event fires. The spawner must exist when Start runs.
 */
using UnityEngine;

public class HighscoreArchievementForOprionGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
        FindObjectOfType<SpawnerForOptionGame>().SPlatterMania += SpawnerForOptionGame_SPlatterMania;
	}

    private void SpawnerForOptionGame_SPlatterMania()
    {
        Debug.Log("splattermania");
        SYMETRO.Social.SocialAccess.Instance.CreateArchivement("nma_splatter_mania");
    }
}
