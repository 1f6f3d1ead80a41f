/*
 * Runs moves into the cell at (-1.68, -1.68) of a tile grid whose cells sit 1.68 units apart, with
 * tile1 standing in for the gap. Each frame Update reads the game-over flag from MoveObject1 on
 * the MainCamera-tagged object and copies all nine tile positions. While tile1 sits at that cell,
 * it calls Tile7PositionCheck so that only tiles bordering the cell keep an enabled BoxCollider. A
 * left-button release over a Puzzle-tagged collider then swaps that tile with tile1, plays
 * tilesound and calls MovesCount.MoveCount.
 */
using UnityEngine;

public class MoveObject7 : MonoBehaviour
{

    /// <summary>
    /// Filled by Physics.Raycast each frame; hit.collider is read only after check confirms a hit,
    /// because the &amp;&amp; chain stops at the first false test.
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
    /// <summary>
    /// Per-frame copies of each tile's x and y; the Vector3-to-Vector2 conversion drops z, so the
    /// equality tests below ignore depth.
    /// </summary>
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

    void Start()
    {
    }

    /// <summary>
    /// Colliders are switched before the raycast in the same frame, so a click can only land on
    /// tiles that Tile7PositionCheck has just left enabled.
    /// </summary>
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


        if (tile1position == new Vector2(-1.68f, -1.68f))
        {
            //checking all the positions of the tiles if tile7 is on the empty position
            Tile7PositionCheck();
        }

        //cast a ray to detect collision at mouse position
        check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
        // GetMouseButtonUp(0) is true only in the frame the left button is released, so one click
        // gives at most one swap, and the repeated tile1 test keeps this script idle unless tile1
        // holds its cell.
        if (check && Input.GetMouseButtonUp(0) && tile1position == new Vector2(-1.68f, -1.68f) && hit.collider.gameObject.tag == "Puzzle" && !gover)
        {
            // play sound if tile is moved
            audio.PlayOneShot(tilesound);

            //swapping tiles
            temp2 =  hit.collider.gameObject.transform.position;

            // temp2 saved the clicked tile's spot before this overwrite. For example, a tile at
            // (-1.68, 0) moves to (-1.68, -1.68) and tile1 goes to (-1.68, 0), after which this
            // script's gate no longer matches.
            hit.collider.gameObject.transform.position = tile1position;
            tile1position = temp2;
             

            tile1.transform.position = tile1position;
            //increasing numer of moves
            GameObject.FindWithTag("MainCamera").GetComponent<MovesCount>().MoveCount();

        }

    }

    //function to check all tile positions if they are adjacent to empty position then movement is permitted
    void Tile7PositionCheck()
    {
        // The two cells one 1.68 step from (-1.68, -1.68) are (-1.68, 0) and (0, -1.68). A tile on
        // either keeps its collider; every other listed tile loses it, so the raycast cannot pick
        // that tile.
        if (tile2position == new Vector2(-1.68f, 0) || tile2position == new Vector2(0, -1.68f))
        {
            tile2.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile2.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile3position == new Vector2(-1.68f, 0) || tile3position == new Vector2(0, -1.68f))
        {
            tile3.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile3.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile4position == new Vector2(-1.68f, 0) || tile4position == new Vector2(0, -1.68f))
        {
            tile4.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile4.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile5position == new Vector2(-1.68f, 0) || tile5position == new Vector2(0, -1.68f))
        {
            tile5.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile5.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile6position == new Vector2(-1.68f, 0) || tile6position == new Vector2(0, -1.68f))
        {
            tile6.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile6.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile7position == new Vector2(-1.68f, 0) || tile7position == new Vector2(0, -1.68f))
        {
            tile7.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile7.GetComponent<BoxCollider>().enabled = false;
        }
        if (tile8position == new Vector2(-1.68f, 0) || tile8position == new Vector2(0, -1.68f))
        {
            tile8.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile8.GetComponent<BoxCollider>().enabled = false;
        }

        if (tile9position == new Vector2(-1.68f, 0) || tile9position == new Vector2(0, -1.68f))
        {
            tile9.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile9.GetComponent<BoxCollider>().enabled = false;
        }
    }

}
