/*
 * Tiles one randomly chosen background sprite over the area of this object's BoxCollider2D. A
 * temporary clone is measured, which gives the tile's world size, and then destroyed. Copies are
 * then laid out in a grid starting at the collider's lower-left corner and parented to this
 * object. The chosen source object is activated before cloning so that every copy is active. Its
 * own renderer is hidden afterwards so that it does not draw on top of the grid.
 */
using System.Collections.Generic;
using UnityEngine;


[RequireComponent(typeof(BoxCollider2D))]

public class BackgroundGameScript : MonoBehaviour {

    [SerializeField]  private List<GameObject> backGround;
	
	void Start () {

        canvasCollider = GetComponent<BoxCollider2D>();
        DrawTiledBackground();
    }

    private BoxCollider2D canvasCollider;
    private void DrawTiledBackground()
    {
        Vector2 backgroundSize = canvasCollider.bounds.size;
        GameObject bgTile = backGround[Random.Range(0, backGround.Count)];
        bgTile.SetActive(true);
        GameObject clone = Instantiate(bgTile, Vector2.zero, Quaternion.identity);
        SpriteRenderer cloneSr = clone.GetComponent<SpriteRenderer>();
        Vector2 tileSize = cloneSr.bounds.size;

        // These ratios give how many tiles fit in each direction. For example, a 10-unit wide area
        // with 3-unit tiles gives 3.33.
        float scaleX = backgroundSize.x / tileSize.x;
        float scaleY = backgroundSize.y / tileSize.y;

        Destroy(clone);

        // The origin is the transform position minus half the bounds size, which is the lower-left
        // corner when the transform sits at the collider's centre.
        Vector2 origin = new Vector2(canvasCollider.transform.position.x - backgroundSize.x / 2, canvasCollider.transform.position.y - backgroundSize.y / 2);
        // The loops run to the floor of the ratio inclusive, so they overshoot rather than leave a
        // gap. With a ratio of 3.33, x takes the values 0 to 3, giving 4 tiles that cover 12
        // units.
        for (int x = 0; x <= scaleX; x++)
        {
            for (int y = 0; y <= scaleY; y++)
            {
                Vector2 tilePos = new Vector2(origin.x + (x * tileSize.x), origin.y + tileSize.y * y);

                GameObject gameObjectClone = Instantiate(bgTile, tilePos, Quaternion.identity);
                gameObjectClone.transform.parent = transform;

            }

        }
        bgTile.GetComponent<SpriteRenderer>().enabled = false;
    }




}
