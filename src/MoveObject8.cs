/*
 * Runs moves into the cell at (0, -1.68) of a tile grid spaced 1.68 units apart, with tile1
 * standing in for the gap. Each frame Update copies the game-over flag from MoveObject1 on the
 * MainCamera-tagged object and the positions of all nine tiles. While tile1 sits at that cell,
 * Tile8PositionCheck leaves colliders enabled only on the three tiles bordering it. Releasing the
 * left button over such a Puzzle-tagged tile swaps it with tile1, plays tilesound and adds one
 * move through MovesCount.
 */
using UnityEngine;

public class MoveObject8 : MonoBehaviour
{

    private RaycastHit hit;
    private bool check;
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
    /// Holds the clicked tile's position during a swap; as a public field it appears in the
    /// Inspector, but each move overwrites it.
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
    /// <summary>
    /// Copied each frame from MoveObject1.gameover; while true, clicks no longer move tiles.
    /// </summary>
    private bool gover;
    public AudioClip tilesound;

    void Start()
    {
    }

    void Update()
    {
        //taking variable if game is over from other file
        gover = GameObject.FindWithTag("MainCamera").GetComponent<MoveObject1>().gameover;

        //setting variable to current positions of all the tiles
        tile1position = tile1.transform.position;
        tile2position = tile2.transform.position;
        tile3position = tile3.transform.position;
        tile4position = tile4.transform.position;
        tile5position = tile5.transform.position;
        tile6position = tile6.transform.position;
        tile7position = tile7.transform.position;
        tile8position = tile8.transform.position;
        tile9position = tile9.transform.position;

        // Unity's Vector2 == tolerates tiny float error, so this matches tile1 at (0, -1.68) even
        // after small drift. When tile1 is elsewhere, this script changes no colliders.
        if (tile1position == new Vector2(0, -1.68f))
        {
            //checking all the positions of the tiles if tile8 is on the empty position
            Tile8PositionCheck();
        }

        //cast a ray to detect collision at mouse position
        check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
        // Every test must pass in the same frame: a hit, the left button released, tile1 on this
        // cell, a Puzzle-tagged target and the game not over.
        if (check && Input.GetMouseButtonUp(0) && tile1position == new Vector2(0, -1.68f) && hit.collider.gameObject.tag == "Puzzle" && !gover)
        {
            // play sound if tile is moved
            audio.PlayOneShot(tilesound);

            //swapping tiles
            temp2 = hit.collider.gameObject.transform.position;

            // Order matters: temp2 was read first, so the clicked tile's old spot survives this
            // write. For example, a tile at (0, 0) moves to (0, -1.68) and tile1 moves to (0, 0).
            hit.collider.gameObject.transform.position = tile1position;
            tile1position = temp2;
             

            tile1.transform.position = tile1position;
            //increasing numer of moves
            GameObject.FindWithTag("MainCamera").GetComponent<MovesCount>().MoveCount();

        }
    }

    //function to check all tile positions if they are adjacent to empty position then movement is permitted
        void Tile8PositionCheck()
    {
        // (0, -1.68) lies between two corners, so three cells border it: (-1.68, -1.68) to the
        // left, (1.68, -1.68) to the right and (0, 0) above. A tile on any of them stays
        // clickable; each other listed tile has its collider turned off.
        if (tile2position == new Vector2(-1.68f, -1.68f) || tile2position == new Vector2(1.68f, -1.68f) || tile2position == new Vector2(0, 0))
        {
            tile2.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile2.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile3position == new Vector2(-1.68f, -1.68f) || tile3position == new Vector2(1.68f, -1.68f) || tile3position == new Vector2(0, 0))
        {
            tile3.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile3.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile4position == new Vector2(-1.68f, -1.68f) || tile4position == new Vector2(1.68f, -1.68f) || tile4position == new Vector2(0, 0))
        {
            tile4.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile4.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile5position == new Vector2(-1.68f, -1.68f) || tile5position == new Vector2(1.68f, -1.68f) || tile5position == new Vector2(0, 0))
        {
            tile5.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile5.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile6position == new Vector2(-1.68f, -1.68f) || tile6position == new Vector2(1.68f, -1.68f) || tile6position == new Vector2(0, 0))
        {
            tile6.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile6.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile7position == new Vector2(-1.68f, -1.68f) || tile7position == new Vector2(1.68f, -1.68f) || tile7position == new Vector2(0, 0))
        {
            tile7.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile7.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile8position == new Vector2(-1.68f, -1.68f) || tile8position == new Vector2(1.68f, -1.68f) || tile8position == new Vector2(0, 0))
        {
            tile8.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile8.GetComponent<BoxCollider>().enabled = false;
        }
        // tile1 has no test in this list, so its collider state is never changed here.
        if (tile9position == new Vector2(-1.68f, -1.68f) || tile9position == new Vector2(1.68f, -1.68f) || tile9position == new Vector2(0, 0))
        {
            tile9.GetComponent<BoxCollider>().enabled = true;
        }
        else 
        {
            tile9.GetComponent<BoxCollider>().enabled = false;
        }
    }

}
