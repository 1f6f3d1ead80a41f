/*
 * Swaps tile1 with a clicked neighbouring tile while tile1 rests at (0, -1.68), the cell whose
 * neighbours lie to its left, right and above. Each frame it reads the game-over flag and caches
 * the nine tile positions. When tile1 is at that cell, it limits the enabled box colliders among
 * tile2 to tile9 to those three neighbours. A mouse-button release over a "Puzzle" object then
 * swaps that object with tile1, plays tilesound and calls MoveCount on the MainCamera's
 * PokemonMovesCount.
 */
using UnityEngine;

public class PokemonMoveObject8 : MonoBehaviour {


    RaycastHit hit;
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
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    // Fetched each frame from PokemonMoveObject1 on the MainCamera. Once it is true, clicks below
    // are ignored, but the colliders are still updated.
    gover = GameObject.FindWithTag("MainCamera").GetComponent<PokemonMoveObject1>().gameover;


    // Only x and y survive the Vector3-to-Vector2 conversion.
    tile1position = tile1.transform.position;
    tile2position = tile2.transform.position;
    tile3position = tile3.transform.position;
    tile4position = tile4.transform.position;
    tile5position = tile5.transform.position;
    tile6position = tile6.transform.position;
    tile7position = tile7.transform.position;
    tile8position = tile8.transform.position;
    tile9position = tile9.transform.position;

        // Runs before the raycast so collider states match this frame's layout. If tile1 is at any
        // other cell, this script touches neither colliders nor clicks.
        if (tile1position == new Vector2(0f, -1.68f))
        {
        Tile8PositionCheck();
        }

        // The ray is cast on every frame, but it only has an effect on the frame the left button
        // is released.
        check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
        if (check && Input.GetMouseButtonUp(0))
        {
    
        // After the swap tile1 is no longer at (0, -1.68), so from the next frame this script
        // stays idle until tile1 returns.
        if (tile1position == new Vector2(0f, -1.68f) && hit.collider.gameObject.tag == "Puzzle"&&gover==false)
        {
        audio.PlayOneShot(tilesound);
        // Saved first because the next line overwrites the clicked tile's position.
        temp2 = hit.collider.gameObject.transform.position;
        hit.collider.gameObject.transform.position = tile1position;
        tile1position = temp2;
        tile1.transform.position = tile1position;
        // A move is counted only when a swap actually happened, not for every click.
        GameObject.FindWithTag("MainCamera").GetComponent<PokemonMovesCount>().MoveCount();
        }
        }
    }

    /// <summary>
    /// Enables a tile's collider when it sits at (-1.68, -1.68), (1.68, -1.68) or (0, 0), which are
    /// one 1.68 step left, right or up from tile1; otherwise it disables the collider. Example:
    /// tile5 at (0, 0) is enabled, and clicking it moves tile5 to (0, -1.68) and tile1 to (0, 0).
    /// </summary>
    private void Tile8PositionCheck()
    {
    if (tile2position == new Vector2(-1.68f, -1.68f) || tile2position == new Vector2(1.68f, -1.68f) || tile2position == new Vector2(0f, 0f))
    {
    tile2.GetComponent<BoxCollider>().enabled = true;
    }
    else
    {
    tile2.GetComponent<BoxCollider>().enabled = false;
    }

    if (tile3position == new Vector2(-1.68f, -1.68f) || tile3position == new Vector2(1.68f, -1.68f) || tile3position == new Vector2(0f, 0f))
    {
    tile3.GetComponent<BoxCollider>().enabled = true;
    }
    else
    {
    tile3.GetComponent<BoxCollider>().enabled = false;
    }
    if (tile4position == new Vector2(-1.68f, -1.68f) || tile4position == new Vector2(1.68f, -1.68f) || tile4position == new Vector2(0f, 0f))
    {
    tile4.GetComponent<BoxCollider>().enabled = true;
    }
    else
    {
    tile4.GetComponent<BoxCollider>().enabled = false;
    }
    if (tile5position == new Vector2(-1.68f, -1.68f) || tile5position == new Vector2(1.68f, -1.68f) || tile5position == new Vector2(0f, 0f))
    {
    tile5.GetComponent<BoxCollider>().enabled = true;
    }
    else
    {
    tile5.GetComponent<BoxCollider>().enabled = false;
    }
    if (tile6position == new Vector2(-1.68f, -1.68f) || tile6position == new Vector2(1.68f, -1.68f) || tile6position == new Vector2(0f, 0f))
    {
    tile6.GetComponent<BoxCollider>().enabled = true;
    }
    else
    {
    tile6.GetComponent<BoxCollider>().enabled = false;
    }
    if (tile7position == new Vector2(-1.68f, -1.68f) || tile7position == new Vector2(1.68f, -1.68f) || tile7position == new Vector2(0f, 0f))
    {
    tile7.GetComponent<BoxCollider>().enabled = true;
    }
    else
    {
    tile7.GetComponent<BoxCollider>().enabled = false;
    }
    if (tile8position == new Vector2(-1.68f, -1.68f) || tile8position == new Vector2(1.68f, -1.68f) || tile8position == new Vector2(0f, 0f))
    {
    tile8.GetComponent<BoxCollider>().enabled = true;
    }
    else
    {
    tile8.GetComponent<BoxCollider>().enabled = false;
    }
    if (tile9position == new Vector2(-1.68f, -1.68f) || tile9position == new Vector2(1.68f, -1.68f) || tile9position == new Vector2(0f, 0f))
    {
    tile9.GetComponent<BoxCollider>().enabled = true;
    }
    else
    {
    tile9.GetComponent<BoxCollider>().enabled = false;
    }
    }

    }
