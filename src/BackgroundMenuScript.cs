/*
 * Stretches this sprite to fill the orthographic camera's view. The visible world height is twice
 * the camera's orthographic size, and the width is that height times the screen aspect ratio. For
 * example, size 5 on a 1920x1080 screen gives 10 by about 17.78 units, each divided by the
 * sprite's own size to get the scale.
 */
using UnityEngine;

public class BackgroundMenuScript : MonoBehaviour {
    SpriteRenderer sr;
    // Use this for initialization
    void Start ()
    {
        sr = GetComponent<SpriteRenderer>();

        SpawnBackground();
    }

    private void SpawnBackground()
    {
        float screenHeight = Camera.main.orthographicSize * 2.0f;
        float screenWidth = screenHeight / Screen.height * Screen.width;
        transform.localScale = new Vector3(screenWidth / sr.sprite.bounds.size.x, screenHeight / sr.sprite.bounds.size.y, 1f);

    }
}
