/*
 * When tile1 sits at (1.68, 1.68), it turns on box colliders for the tiles in the two cells beside
 * it, (0, 1.68) and (1.68, 0), and turns them off on every other tile from tile2 to tile9. A
 * left-button release over a collider tagged Puzzle then swaps that tile with tile1, plays a clip
 * and calls TowerMovesCount.MoveCount. Clicks are ignored while the gameover flag of
 * TowerMoveObject1 on the MainCamera-tagged object is set. Positions are re-read from the
 * transforms each frame, so no grid state is kept between frames.
 */
using UnityEngine;

public class TowerMoveObject3:MonoBehaviour{
    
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
    /// Holds the clicked tile's position while the two transforms trade places.
    /// </summary>
    public Vector2 temp3;
    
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
    
    void Update()
    {
        gover = GameObject.FindWithTag("MainCamera").GetComponent<TowerMoveObject1>().gameover;
        tile1position = tile1.transform.position;
        tile2position = tile2.transform.position;
        tile3position = tile3.transform.position;
        tile4position = tile4.transform.position;
        tile5position = tile5.transform.position;
        tile6position = tile6.transform.position;
        tile7position = tile7.transform.position;
        tile8position = tile8.transform.position;
        tile9position = tile9.transform.position;
        // Colliders are set before the raycast in the same frame, so a click can only land on a
        // tile beside tile1's current cell. Reading positions into Vector2 drops z, so only x and
        // y are compared.
        if((tile1position == new Vector2(1.68f, 1.68f)))
        {
            Tile3PositionCheck();
        }
        check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
        // && short-circuits, so hit.collider is read only after the ray has struck something. The
        // tile1 test keeps this script idle while tile1 is in any other cell.
        if (((check && Input.GetMouseButtonUp(0)) 
                    && ((tile1position == new Vector2(1.68f, 1.68f)) 
                    && ((hit.collider.gameObject.tag == "Puzzle") && (gover == false)))))
        {
            audio.PlayOneShot(tilesound);
            // Example: clicking the tile at (0, 1.68) stores (0, 1.68), moves that tile to (1.68,
            // 1.68) and moves tile1 to (0, 1.68). Writing a Vector2 back as a position sets both z
            // values to 0.
            this.temp3 = hit.collider.gameObject.transform.position;
            hit.collider.gameObject.transform.position = tile1position;
            tile1position = this.temp3;
            tile1.transform.position = tile1position;
            GameObject.FindWithTag("MainCamera").GetComponent<TowerMovesCount>().MoveCount();
        }
    }
    
    /// <summary>
    /// Tests each tile separately: a tile on a neighbouring cell gets its BoxCollider enabled, and
    /// any other tile gets it disabled, which also switches off tiles that were beside tile1's
    /// earlier cell. Every tile needs a BoxCollider, because GetComponent's result is used
    /// directly.
    /// </summary>
    private void Tile3PositionCheck()
    {
        if ((((tile2position == new Vector2(0f, 1.68f)) 
                    || (tile2position == new Vector2(1.68f, 0f)))))
        {
            tile2.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile2.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile3position == new Vector2(0f, 1.68f)) 
                    || (tile3position == new Vector2(1.68f, 0f)))))
        {
            tile3.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile3.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile4position == new Vector2(0f, 1.68f)) 
                    || (tile4position == new Vector2(1.68f, 0f)))))
        {
            tile4.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile4.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile5position == new Vector2(0f, 1.68f)) 
                    || (tile5position == new Vector2(1.68f, 0f)))))
        {
            tile5.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile5.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile6position == new Vector2(0f, 1.68f)) 
                    || (tile6position == new Vector2(1.68f, 0f)))))
        {
            tile6.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile6.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile7position == new Vector2(0f, 1.68f)) 
                    || (tile7position == new Vector2(1.68f, 0f)))))
        {
            tile7.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile7.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile8position == new Vector2(0f, 1.68f)) 
                    || (tile8position == new Vector2(1.68f, 0f)))))
        {
            tile8.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile8.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile9position == new Vector2(0f, 1.68f)) 
                    || (tile9position == new Vector2(1.68f, 0f)))))
        {
            tile9.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile9.GetComponent<BoxCollider>().enabled = false;
        }
    }
}
