/*
 * Handles clicks for the sliding-tile puzzle while tile1 sits in the left-middle cell at (-1.68,
 * 0) of a 3 by 3 grid spaced 1.68 apart. Each frame it copies all nine positions and, in that
 * state, enables BoxColliders only on tiles above, below or to the right of tile1, so the raycast
 * can only land on a legal neighbour. A left-button release on a "Puzzle" tile plays tilesound,
 * swaps that tile with tile1 and reports the move to OperaMovesCount on the MainCamera object.
 * Input is ignored once OperaMoveObject1 on that object sets gameover.
 */
using UnityEngine;

public class OperaMoveObject4 : MonoBehaviour
{
    /// <summary>
    /// Result of the mouse raycast; only meaningful when check is true.
    /// </summary>
    private RaycastHit hit;
    private bool check;
    /// <summary>
    /// tile1 is the piece that moves into a clicked tile's place; the other eight only get their
    /// colliders toggled.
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
    /// Scratch slot for the clicked tile's old position during the swap.
    /// </summary>
    public Vector2 temp4;
    /// <summary>
    /// Refreshed at the start of every Update, so these never carry stale values across frames; z
    /// is dropped by the Vector2 conversion.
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
    /// Local copy of the game-over flag read from OperaMoveObject1.
    /// </summary>
    bool gover;
    public AudioClip tilesound;
	// Use this for initialization
	void Start () {


    }
	
	// Update is called once per frame
	void Update () {
        // Fetched by tag and GetComponent each frame instead of cached, so it needs the MainCamera
        // object and its OperaMoveObject1 to stay present.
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
        // The same cell is tested again in the click condition below, so nothing here reacts while
        // tile1 is elsewhere.
        if (tile1position == new Vector2(-1.68f, 0f))
        {
            Tile4PositionCheck();
        }
        // Colliders were already set for this frame, so only tiles next to tile1 can be returned.
        check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
        // Requires a hit, a left-button release this frame, tile1 still in this cell, a "Puzzle"
        // tag and no game over, in that order; the first test guards the hit.collider access.
        if (check == true && Input.GetMouseButtonUp(0) == true && tile1position == new Vector2(-1.68f, 0f) && hit.collider.gameObject.tag == "Puzzle" && gover != true)
        {
            audio.PlayOneShot(tilesound);
            temp4 = hit.collider.gameObject.transform.position;
            // Writes a Vector2, so the clicked tile ends with z = 0 at tile1's old cell.
            hit.collider.gameObject.transform.position = tile1position;
            tile1position = temp4;
            // tile1 jumps to the clicked tile's former cell, which leaves this script inactive
            // from the next frame on.
            tile1.transform.position = tile1position;
            // Called only after a completed swap.
            GameObject.FindWithTag("MainCamera").GetComponent<OperaMovesCount>().MoveCount();
        }
    }
    /// <summary>
    /// Enables colliders on tiles at (-1.68, 1.68), (-1.68, -1.68) or (0, 0), the three cells next
    /// to (-1.68, 0), and disables all others. Example: a tile at (1.68, 0) is two cells away and
    /// stays unclickable.
    /// </summary>
    void Tile4PositionCheck()
    {
        if (tile2position == new Vector2(-1.68f, 1.68f) || tile2position == new Vector2(-1.68f, -1.68f) || tile2position == new Vector2(0,0))
        {
            tile2.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile2.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile3position == new Vector2(-1.68f, 1.68f) || tile3position == new Vector2(-1.68f, -1.68f) || tile3position == new Vector2(0, 0))
        {
            tile3.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile3.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile4position == new Vector2(-1.68f, 1.68f) || tile4position == new Vector2(-1.68f, -1.68f) || tile4position == new Vector2(0, 0))
        {
            tile4.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile4.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile5position == new Vector2(-1.68f, 1.68f) || tile5position == new Vector2(-1.68f, -1.68f) || tile5position == new Vector2(0, 0))
        {
            tile5.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile5.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile6position == new Vector2(-1.68f, 1.68f) || tile6position == new Vector2(-1.68f, -1.68f) || tile6position == new Vector2(0, 0))
        {
            tile6.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile6.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile7position == new Vector2(-1.68f, 1.68f) || tile7position == new Vector2(-1.68f, -1.68f) || tile7position == new Vector2(0, 0))
        {
            tile7.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile7.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile8position == new Vector2(-1.68f, 1.68f) || tile8position == new Vector2(-1.68f, -1.68f) || tile8position == new Vector2(0, 0))
        {
            tile8.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile8.GetComponent<BoxCollider>().enabled = false;
        }
        // Last of the eight tiles; tile1's collider is left as it is.
        if (tile9position == new Vector2(-1.68f, 1.68f) || tile9position == new Vector2(-1.68f, -1.68f) || tile9position == new Vector2(0, 0))
        {
            tile9.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile9.GetComponent<BoxCollider>().enabled = false;
        }
    }
}
