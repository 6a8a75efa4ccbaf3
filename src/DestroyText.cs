/*
 * Destroys its own GameObject when DestroyMe is called, for example from a button or an animation
 * event.
 */
using UnityEngine;

public class DestroyText : MonoBehaviour {
	public void DestroyMe()
    {
        Destroy(gameObject);
    }
}
