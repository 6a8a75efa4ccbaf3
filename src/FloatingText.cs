/*
 * Destroys this object once the clip currently playing on animator layer 0 has run for its full
 * length. This requires at least one clip to be active on that layer at Start.
 */
using UnityEngine;

public class FloatingText : MonoBehaviour {

	[SerializeField] private Animator animator;
	// Use this for initialization
	void Start () {
		AnimatorClipInfo[] clipInfo = animator.GetCurrentAnimatorClipInfo(0);
		Destroy (gameObject, clipInfo [0].clip.length);
	}
}
