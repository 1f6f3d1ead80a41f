/*
 * Handles tile1 while it occupies (1.68, -1.68). Each frame it reads the game-over flag and caches
 * all nine tile positions. It turns on box colliders for tiles in the two adjacent cells and turns
 * them off for the rest. On a left-button release over a "Puzzle" object, it swaps that object
 * with tile1. A completed swap plays tilesound and increments the move count through
 * PokemonMovesCount on the MainCamera.
 */
using UnityEngine;

public class PokemonMoveObject9 : MonoBehaviour {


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
    /// <summary>
    /// Copy of PokemonMoveObject1.gameover, refreshed at the top of Update.
    /// </summary>
    private bool gover;
    public AudioClip tilesound;

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        gover = GameObject.FindWithTag("MainCamera").GetComponent<PokemonMoveObject1>().gameover;


        tile1position = tile1.transform.position;
        tile2position = tile2.transform.position;
        tile3position = tile3.transform.position;
        tile4position = tile4.transform.position;
        tile5position = tile5.transform.position;
        tile6position = tile6.transform.position;
        tile7position = tile7.transform.position;
        tile8position = tile8.transform.position;
        tile9position = tile9.transform.position;

        // Only this one cell triggers the collider pass; at other cells the colliders keep
        // whatever state was last set.
        if (tile1position == new Vector2(1.68f, -1.68f))
    {
    Tile9PositionCheck();
    }

    check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
    // GetMouseButtonUp is true only on the release frame, so within this script one click yields
    // at most one swap.
    if (check && Input.GetMouseButtonUp(0))
    {
 
    // Requires the hit object to carry the "Puzzle" tag and the game not to be over. Because
    // Physics.Raycast ignores disabled colliders, a hit among tile2 to tile9 is one next to tile1.
    if (tile1position == new Vector2(1.68f, -1.68f) && hit.collider.gameObject.tag == "Puzzle"&&gover==false)
    {
    audio.PlayOneShot(tilesound);
    temp2 = hit.collider.gameObject.transform.position;
    // The clicked tile takes tile1's cell, and its z becomes 0 because the Vector2 is widened to a
    // Vector3.
    hit.collider.gameObject.transform.position = tile1position;
    tile1position = temp2;
    tile1.transform.position = tile1position;
    GameObject.FindWithTag("MainCamera").GetComponent<PokemonMovesCount>().MoveCount();
    }
    }
    }

    /// <summary>
    /// The neighbours of (1.68, -1.68) are (1.68, 0) above and (0, -1.68) to the left. For example,
    /// tile4 at (0, -1.68) is enabled and tile4 at (0, 0) is disabled. Unity's Vector2 == allows a
    /// tiny tolerance, so small float drift in positions still matches.
    /// </summary>
    private void Tile9PositionCheck()
    {
    if (tile2position == new Vector2(1.68f, 0f) || tile2position == new Vector2(0f, -1.68f))
    {
    tile2.GetComponent<BoxCollider>().enabled = true;
    }
    else
    {
    tile2.GetComponent<BoxCollider>().enabled = false;
    }

    if (tile3position == new Vector2(1.68f, 0f) || tile3position == new Vector2(0f, -1.68f))
    {
    tile3.GetComponent<BoxCollider>().enabled = true;
    }
    else
    {
    tile3.GetComponent<BoxCollider>().enabled = false;
    }
    if (tile4position == new Vector2(1.68f, 0f) || tile4position == new Vector2(0f, -1.68f))
    {
    tile4.GetComponent<BoxCollider>().enabled = true;
    }
    else
    {
    tile4.GetComponent<BoxCollider>().enabled = false;
    }
    if (tile5position == new Vector2(1.68f, 0f) || tile5position == new Vector2(0f, -1.68f))
    {
    tile5.GetComponent<BoxCollider>().enabled = true;
    }
    else
    {
    tile5.GetComponent<BoxCollider>().enabled = false;
    }
    if (tile6position == new Vector2(1.68f, 0f) || tile6position == new Vector2(0f, -1.68f))
    {
    tile6.GetComponent<BoxCollider>().enabled = true;
    }
    else
    {
    tile6.GetComponent<BoxCollider>().enabled = false;
    }
    if (tile7position == new Vector2(1.68f, 0f) || tile7position == new Vector2(0f, -1.68f))
    {
    tile7.GetComponent<BoxCollider>().enabled = true;
    }
    else
    {
    tile7.GetComponent<BoxCollider>().enabled = false;
    }
    if (tile8position == new Vector2(1.68f, 0f) || tile8position == new Vector2(0f, -1.68f))
    {
    tile8.GetComponent<BoxCollider>().enabled = true;
    }
    else
    {
    tile8.GetComponent<BoxCollider>().enabled = false;
    }
    if (tile9position == new Vector2(1.68f, 0f) || tile9position == new Vector2(0f, -1.68f))
    {
    tile9.GetComponent<BoxCollider>().enabled = true;
    }
    else
    {
    tile9.GetComponent<BoxCollider>().enabled = false;
    }
    }

    }
