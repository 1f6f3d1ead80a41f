/*
 * Handles clicks for the sliding-tile puzzle while tile1 is in the centre cell (0, 0) of a 3 by 3
 * grid spaced 1.68 apart, the only cell with four neighbours. Each frame it copies the nine tile
 * positions and, in that state, enables BoxColliders only on tiles directly above, below, left or
 * right of the centre, so the mouse raycast cannot pick a corner tile. Releasing the left button
 * on a "Puzzle" tile plays tilesound, swaps that tile with tile1 and calls MoveCount on the
 * OperaMovesCount of the MainCamera object. No swap happens while OperaMoveObject1 reports
 * gameover.
 */
using UnityEngine;

public class OperaMoveObject5 : MonoBehaviour
{
    /// <summary>
    /// Raycast result, read only after check confirms a hit.
    /// </summary>
    private RaycastHit hit;
    private bool check;
    /// <summary>
    /// tile1 is the piece that trades places with the clicked tile; tile2 to tile9 have their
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
    /// Holds the clicked tile's old position while the two positions are exchanged.
    /// </summary>
    public Vector2 temp4;
    /// <summary>
    /// Vector2 copies of each tile's position, rebuilt every Update with z dropped.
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
    /// Copy of OperaMoveObject1.gameover; true stops any swap.
    /// </summary>
    bool gover;
    public AudioClip tilesound;
	// Use this for initialization
	void Start () {


    }
	
	// Update is called once per frame
	void Update () {
        // Looked up by tag every frame, so it needs an object tagged MainCamera that carries
        // OperaMoveObject1.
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
        // Vector2 == in Unity tolerates tiny float error, so the centre still matches after
        // repeated swaps.
        if (tile1position == new Vector2(0f, 0f))
        {
            Tile5PositionCheck();
        }
        // Must come after the collider pass so disabled tiles are not hit this frame.
        check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
        // All conditions must hold together; check comes first so hit.collider is never read on a
        // miss.
        if (check == true && Input.GetMouseButtonUp(0) == true && tile1position == new Vector2(0f, 0f) && hit.collider.gameObject.tag == "Puzzle" && gover != true)
        {
            audio.PlayOneShot(tilesound);
            // Save the clicked tile's position before it is overwritten on the next line.
            temp4 = hit.collider.gameObject.transform.position;
            // The clicked tile moves into the centre with z set to 0.
            hit.collider.gameObject.transform.position = tile1position;
            tile1position = temp4;
            // tile1 moves to the clicked tile's old cell, so from the next frame on this script no
            // longer reacts.
            tile1.transform.position = tile1position;
            // One call per swap.
            GameObject.FindWithTag("MainCamera").GetComponent<OperaMovesCount>().MoveCount();
        }
    }
    /// <summary>
    /// For each of tile2 to tile9, enables the collider when the tile sits at (0, 1.68), (0,
    /// -1.68), (-1.68, 0) or (1.68, 0), and disables it otherwise. Example: a tile at (1.68, 1.68)
    /// is a diagonal corner, so it is disabled.
    /// </summary>
    void Tile5PositionCheck()
    {
        if (tile2position == new Vector2(0, 1.68f) || tile2position == new Vector2(0, -1.68f) || tile2position == new Vector2(-1.68f, 0) || tile2position == new Vector2(1.68f, 0))
        {
            tile2.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile2.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile3position == new Vector2(0, 1.68f) || tile3position == new Vector2(0, -1.68f) || tile3position == new Vector2(-1.68f, 0) || tile3position == new Vector2(1.68f, 0))
        {
            tile3.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile3.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile4position == new Vector2(0, 1.68f) || tile4position == new Vector2(0, -1.68f) || tile4position == new Vector2(-1.68f, 0) || tile4position == new Vector2(1.68f, 0))
        {
            tile4.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile4.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile5position == new Vector2(0, 1.68f) || tile5position == new Vector2(0, -1.68f) || tile5position == new Vector2(-1.68f, 0) || tile5position == new Vector2(1.68f, 0))
        {
            tile5.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile5.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile6position == new Vector2(0, 1.68f) || tile6position == new Vector2(0, -1.68f) || tile6position == new Vector2(-1.68f, 0) || tile6position == new Vector2(1.68f, 0))
        {
            tile6.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile6.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile7position == new Vector2(0, 1.68f) || tile7position == new Vector2(0, -1.68f) || tile7position == new Vector2(-1.68f, 0) || tile7position == new Vector2(1.68f, 0))
        {
            tile7.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile7.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile8position == new Vector2(0, 1.68f) || tile8position == new Vector2(0, -1.68f) || tile8position == new Vector2(-1.68f, 0) || tile8position == new Vector2(1.68f, 0))
        {
            tile8.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile8.GetComponent<BoxCollider>().enabled = false;
        }
        // tile9 is the final tile handled; tile1's collider is not touched by this pass.
        if (tile9position == new Vector2(0, 1.68f) || tile9position == new Vector2(0, -1.68f) || tile9position == new Vector2(-1.68f, 0) || tile9position == new Vector2(1.68f, 0))
        {
            tile9.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile9.GetComponent<BoxCollider>().enabled = false;
        }
    }
}
