/*
 * Handles clicks for a sliding-tile puzzle on a 3 by 3 grid whose cells sit 1.68 units apart, but
 * only while tile1 is in the cell at (1.68, 1.68). In that state it enables BoxColliders only on
 * tiles in the two cells next to tile1, so the mouse raycast can hit nothing else. Releasing the
 * left button over such a "Puzzle" tile swaps it with tile1, plays a sound and calls
 * OperaMovesCount.MoveCount on the MainCamera object. Each Update reads positions first, then sets
 * colliders, then tests the click, so the colliders match tile1's current cell.
 */
using UnityEngine;

public class OperaMoveObject3 : MonoBehaviour {
    /// <summary>
    /// Filled by the raycast each frame and read only after check is true.
    /// </summary>
    private RaycastHit hit;
    private bool check;
    /// <summary>
    /// tile1 is the piece that trades places with whichever tile is clicked; tile2 to tile9 are the
    /// pieces whose colliders get switched.
    /// </summary>
    public GameObject tile1;
    public GameObject tile2;
    public GameObject tile3;
    public GameObject tile4;
    public GameObject tile5;
    public GameObject tile6;
    public GameObject tile7;
    public GameObject tile8;
    public GameObject tile9;
    /// <summary>
    /// Holds the clicked tile's position during the swap; it is public, so it also shows in the
    /// Inspector.
    /// </summary>
    public Vector2 temp3;
    /// <summary>
    /// Per-frame copies taken as Vector2, which drops z, so they can be compared with the 2D grid
    /// coordinates.
    /// </summary>
    Vector2 tile1position;
    Vector2 tile2position;
    Vector2 tile3position;
    Vector2 tile4position;
    Vector2 tile5position;
    Vector2 tile6position;
    Vector2 tile7position;
    Vector2 tile8position;
    Vector2 tile9position;
    /// <summary>
    /// Copied from OperaMoveObject1.gameover every Update; while true, no swap happens.
    /// </summary>
    bool gover;
    public AudioClip tilesound;
	// Use this for initialization
	void Start () {


    }
	
	// Update is called once per frame
	void Update () {
        // Looked up every frame, so an object tagged MainCamera with OperaMoveObject1 must exist,
        // or this line fails.
        gover = GameObject.FindWithTag("MainCamera").GetComponent<OperaMoveObject1>().gameover;
        tile1position = tile1.transform.position;
        tile2position = tile2.transform.position;
        tile3position = tile3.transform.position;
        tile4position = tile4.transform.position;
        tile5position = tile5.transform.position;
        tile6position = tile6.transform.position;
        tile7position = tile7.transform.position;
        tile8position = tile8.transform.position;
        tile9position = tile9.transform.position;
        // Unity's Vector2 == allows a tiny float tolerance, so positions written by earlier swaps
        // still match 1.68.
        if (tile1position == new Vector2(1.68f, 1.68f))
        {
            Tile3PositionCheck();
        }
        // The ray can only hit enabled colliders, which is why the collider pass above must run
        // first.
        check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
        // && short-circuits, so hit.collider is only read when the raycast actually hit something.
        if (check == true && Input.GetMouseButtonUp(0) == true && tile1position == new Vector2(1.68f, 1.68f) && hit.collider.gameObject.tag == "Puzzle" && gover != true)
        {
            audio.PlayOneShot(tilesound);
            temp3 = hit.collider.gameObject.transform.position;
            // A Vector2 assigned to transform.position sets z to 0.
            hit.collider.gameObject.transform.position = tile1position;
            tile1position = temp3;
            tile1.transform.position = tile1position;
            GameObject.FindWithTag("MainCamera").GetComponent<OperaMovesCount>().MoveCount();
        }
    }
    /// <summary>
    /// For each of tile2 to tile9, enables the collider when the tile is directly next to (1.68,
    /// 1.68), else disables it. Example: a tile at (0, 1.68) becomes clickable, while one at (0, 0)
    /// is diagonal and does not.
    /// </summary>
    void Tile3PositionCheck()
    {
        if (tile2position == new Vector2(0, 1.68f) || tile2position == new Vector2(1.68f, 0))
        {
            tile2.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile2.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile3position == new Vector2(0, 1.68f) || tile3position == new Vector2(1.68f, 0))
        {
            tile3.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile3.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile4position == new Vector2(0, 1.68f) || tile4position == new Vector2(1.68f, 0))
        {
            tile4.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile4.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile5position == new Vector2(0, 1.68f) ||tile5position == new Vector2(1.68f, 0))
        {
            tile5.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile5.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile6position == new Vector2(0, 1.68f) || tile6position == new Vector2(1.68f, 0))
        {
            tile6.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile6.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile7position == new Vector2(0, 1.68f) || tile7position == new Vector2(1.68f, 0))
        {
            tile7.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile7.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile8position == new Vector2(0, 1.68f) || tile8position == new Vector2(1.68f, 0))
        {
            tile8.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile8.GetComponent<BoxCollider>().enabled = false;
        }
        // tile9 is the last piece checked; tile1's own collider is never changed here.
        if (tile9position == new Vector2(0, 1.68f) || tile9position == new Vector2(1.68f, 0))
        {
            tile9.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile9.GetComponent<BoxCollider>().enabled = false;
        }
    }
}
