/*
 * Runs moves into the cell at (1.68, -1.68) of a tile grid spaced 1.68 units apart, with tile1
 * standing in for the gap. Each frame Update reads the game-over flag from MoveObject1 on the
 * MainCamera-tagged object and copies all nine tile positions. While tile1 holds that cell,
 * Tile9PositionCheck leaves colliders only on the two tiles next to it. A left-button release over
 * a Puzzle-tagged tile then swaps it with tile1, plays tilesound and counts the move in
 * MovesCount.
 */
using UnityEngine;

public class MoveObject9 : MonoBehaviour
{

    /// <summary>
    /// Set by the raycast each frame; its collider is read only when check is true, because the
    /// &amp;&amp; chain stops early.
    /// </summary>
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
    /// Copied each frame from MoveObject1.gameover; while true, a click moves nothing.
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

        // Only when tile1 is at this cell are the colliders reset. Each frame the check recomputes
        // every tile's state from scratch, so no stale state remains from earlier frames.
        if (tile1position == new Vector2(1.68f, -1.68f))
        {
            //checking all the positions of the tiles if tile9 is on the empty position
            Tile9PositionCheck();
        }

        //cast a ray to detect collision at mouse position
        check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
         // A hit is only possible on a tile whose collider was left enabled above, so only tiles
         // next to the gap can be moved.
         if (check && Input.GetMouseButtonUp(0) && tile1position == new Vector2(1.68f, -1.68f) && hit.collider.gameObject.tag == "Puzzle" && !gover)
         {
             // play sound if tile is moved
             audio.PlayOneShot(tilesound);

             //swapping tiles
             temp2 =  hit.collider.gameObject.transform.position;

             // The clicked tile's old spot was saved in temp2 before this write. For example, a
             // tile at (0, -1.68) moves to (1.68, -1.68) and tile1 goes to (0, -1.68).
             hit.collider.gameObject.transform.position = tile1position;
             tile1position = temp2;
             

            tile1.transform.position = tile1position;
            //increasing numer of moves
            GameObject.FindWithTag("MainCamera").GetComponent<MovesCount>().MoveCount();

         }

    }


    //function to check all tile positions if they are adjacent to empty position then movement is permitted
    void Tile9PositionCheck()
    {
        // (1.68, -1.68) has two neighbours one 1.68 step away: (1.68, 0) above and (0, -1.68) to
        // the left. A tile there keeps its collider, and any other listed tile loses it.
        if (tile2position == new Vector2(1.68f, 0) || tile2position == new Vector2(0, -1.68f))
        {
            tile2.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile2.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile3position == new Vector2(1.68f, 0) || tile3position == new Vector2(0, -1.68f))
        {
            tile3.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile3.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile4position == new Vector2(1.68f, 0) || tile4position == new Vector2(0, -1.68f))
        {
            tile4.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile4.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile5position == new Vector2(1.68f, 0) || tile5position == new Vector2(0, -1.68f))
        {
            tile5.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile5.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile6position == new Vector2(1.68f, 0) || tile6position == new Vector2(0, -1.68f))
        {
            tile6.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile6.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile7position == new Vector2(1.68f, 0) || tile7position == new Vector2(0, -1.68f))
        {
            tile7.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile7.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile8position == new Vector2(1.68f, 0) || tile8position == new Vector2(0, -1.68f))
        {
            tile8.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile8.GetComponent<BoxCollider>().enabled = false;
        }

        if (tile9position == new Vector2(1.68f, 0) || tile9position == new Vector2(0, -1.68f))
        {
            tile9.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile9.GetComponent<BoxCollider>().enabled = false;
        }
    }

}
