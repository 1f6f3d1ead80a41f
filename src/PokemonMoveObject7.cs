/*
 * Swaps tile1 with a clicked neighbouring tile while tile1 sits at (-1.68, -1.68). Each frame it
 * reads the game-over flag from PokemonMoveObject1 on the MainCamera and caches all nine tile
 * positions. If tile1 is at that cell, it enables box colliders only on the tiles among tile2 to
 * tile9 that sit in the two cells next to it. A left-button release over a "Puzzle" object then
 * swaps that object with tile1, plays tilesound and calls MoveCount on the MainCamera's
 * PokemonMovesCount.
 */
using UnityEngine;

public class PokemonMoveObject7 : MonoBehaviour {


    RaycastHit hit;
    /// <summary>
    /// Set by the raycast each frame; hit is only meaningful when this is true.
    /// </summary>
    bool check;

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
    /// Holds the clicked tile's position during the swap, before the clicked tile is moved onto
    /// tile1's cell.
    /// </summary>
    public Vector2 temp2;

    private Vector2 tile1position;
    private Vector2 tile2position;
    private Vector2 tile3position;
    private Vector2 tile4position;
    private Vector2 tile5position;
    private Vector2 tile6position;
    private Vector2 tile7position;
    private Vector2 tile8position;
    private Vector2 tile9position;
    private bool gover;
    public AudioClip tilesound;

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        // Read every frame, so clicks stop being accepted as soon as the game-over flag turns
        // true.
        gover = GameObject.FindWithTag("MainCamera").GetComponent<PokemonMoveObject1>().gameover;


        // Converting Vector3 to Vector2 drops z, so the checks below compare only x and y.
        tile1position = tile1.transform.position;
        tile2position = tile2.transform.position;
        tile3position = tile3.transform.position;
        tile4position = tile4.transform.position;
        tile5position = tile5.transform.position;
        tile6position = tile6.transform.position;
        tile7position = tile7.transform.position;
        tile8position = tile8.transform.position;
        tile9position = tile9.transform.position;

        // Collider states are updated before the raycast so that this frame's click can only land
        // on a tile that is next to tile1 now. When tile1 is elsewhere, this script leaves the
        // colliders unchanged.
        if (tile1position == new Vector2(-1.68f, -1.68f))
    {
    Tile7PositionCheck();
    }

    // Physics.Raycast skips disabled colliders, so tiles switched off by Tile7PositionCheck cannot
    // be picked.
    check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
    if (check && Input.GetMouseButtonUp(0))
    {
    
    if (tile1position == new Vector2(-1.68f, -1.68f) && hit.collider.gameObject.tag == "Puzzle"&&gover==false)
    {
    audio.PlayOneShot(tilesound);
    temp2 = hit.collider.gameObject.transform.position;
    // Assigning a Vector2 to transform.position sets z to 0, for both tiles in the swap.
    hit.collider.gameObject.transform.position = tile1position;
    tile1position = temp2;
    tile1.transform.position = tile1position;
    GameObject.FindWithTag("MainCamera").GetComponent<PokemonMovesCount>().MoveCount();
    }
    }
    }

    /// <summary>
    /// Cells (-1.68, 0) and (0, -1.68) are one 1.68 step up and one step right of tile1's cell. For
    /// example, a tile at (0, -1.68) is enabled and a tile at (1.68, -1.68) is disabled. Each of
    /// tile2 to tile9 is set one way or the other, so no collider stays enabled from an earlier
    /// layout.
    /// </summary>
    private void Tile7PositionCheck()
    {
    if (tile2position == new Vector2(-1.68f, 0f) || tile2position == new Vector2(0f, -1.68f))
    {
    tile2.GetComponent<BoxCollider>().enabled = true;
    }
    else
    {
    tile2.GetComponent<BoxCollider>().enabled = false;
    }

    if (tile3position == new Vector2(-1.68f, 0f) || tile3position == new Vector2(0f, -1.68f))
    {
    tile3.GetComponent<BoxCollider>().enabled = true;
    }
    else
    {
    tile3.GetComponent<BoxCollider>().enabled = false;
    }
    if (tile4position == new Vector2(-1.68f, 0f) || tile4position == new Vector2(0f, -1.68f))
    {
    tile4.GetComponent<BoxCollider>().enabled = true;
    }
    else
    {
    tile4.GetComponent<BoxCollider>().enabled = false;
    }
    if (tile5position == new Vector2(-1.68f, 0f) || tile5position == new Vector2(0f, -1.68f))
    {
    tile5.GetComponent<BoxCollider>().enabled = true;
    }
    else
    {
    tile5.GetComponent<BoxCollider>().enabled = false;
    }
    if (tile6position == new Vector2(-1.68f, 0f) || tile6position == new Vector2(0f, -1.68f))
    {
    tile6.GetComponent<BoxCollider>().enabled = true;
    }
    else
    {
    tile6.GetComponent<BoxCollider>().enabled = false;
    }
    if (tile7position == new Vector2(-1.68f, 0f) || tile7position == new Vector2(0f, -1.68f))
    {
    tile7.GetComponent<BoxCollider>().enabled = true;
    }
    else
    {
    tile7.GetComponent<BoxCollider>().enabled = false;
    }
    if (tile8position == new Vector2(-1.68f, 0f) || tile8position == new Vector2(0f, -1.68f))
    {
    tile8.GetComponent<BoxCollider>().enabled = true;
    }
    else
    {
    tile8.GetComponent<BoxCollider>().enabled = false;
    }
    if (tile9position == new Vector2(-1.68f, 0f) || tile9position == new Vector2(0f, -1.68f))
    {
    tile9.GetComponent<BoxCollider>().enabled = true;
    }
    else
    {
    tile9.GetComponent<BoxCollider>().enabled = false;
    }
    }

    }
