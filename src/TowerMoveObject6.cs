/*
 * Drives moves while tile1 occupies the right-middle cell (1.68, 0). Each frame it copies the
 * gameover flag from TowerMoveObject1 on the MainCamera-tagged object and captures the x and y of
 * all nine tiles. When tile1 is in that cell, it makes only the tiles above, below and to the left
 * clickable by toggling their box colliders. A left-button release on one of them, if it is tagged
 * Puzzle, swaps it with tile1, plays tilesound and calls TowerMovesCount.MoveCount.
 */
using UnityEngine;

public class TowerMoveObject6:MonoBehaviour{
    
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
    /// Holds the clicked tile's position between moving that tile and moving tile1.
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
    
    void Start()
    {
    }
    
    void Update()
    {
        // Fetched by tag every frame, so a missing MainCamera tag or TowerMoveObject1 component
        // throws here.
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
        // The collider pass runs before the raycast, so the tiles that can be hit always reflect
        // tile1's cell in this frame.
        if((tile1position == new Vector2(1.68f, 0f)))
        {
            Tile6PositionCheck();
        }
        // Disabled colliders are not hit, so the ray can only report an enabled neighbour or an
        // object outside tile2 to tile9.
        check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
        // Short-circuit order keeps hit.collider from being read on a frame where the ray missed.
        if (((check && Input.GetMouseButtonUp(0)) 
                    && ((tile1position == new Vector2(1.68f, 0f)) 
                    && ((hit.collider.gameObject.tag == "Puzzle") && (gover == false)))))
        {
            // Plays tilesound once on this object's AudioSource, layered over anything already
            // playing.
            audio.PlayOneShot(tilesound);
            // Example: clicking the tile at (1.68, -1.68) stores (1.68, -1.68), moves it to (1.68,
            // 0) and moves tile1 to (1.68, -1.68), both with z set to 0.
            this.temp2 = hit.collider.gameObject.transform.position;
            hit.collider.gameObject.transform.position = tile1position;
            tile1position = this.temp2;
            tile1.transform.position = tile1position;
            // From the next frame tile1 no longer matches (1.68, 0), so this script goes idle
            // until tile1 returns.
            GameObject.FindWithTag("MainCamera").GetComponent<TowerMovesCount>().MoveCount();
        }
    }
    
    /// <summary>
    /// The neighbour set is (1.68, -1.68), (1.68, 1.68) and (0, 0). For example, a tile at (0, 0)
    /// is enabled, while a tile at (-1.68, 0) is disabled. Tiles left on an old neighbour cell are
    /// switched off too.
    /// </summary>
    private void Tile6PositionCheck()
    {
        if ((((tile2position == new Vector2(1.68f, -1.68f)) 
                    || ((tile2position == new Vector2(1.68f, 1.68f)) 
                    || (tile2position == new Vector2(0f, 0f))))))
        {
            tile2.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile2.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile3position == new Vector2(1.68f, -1.68f)) 
                    || ((tile3position == new Vector2(1.68f, 1.68f)) 
                    || (tile3position == new Vector2(0f, 0f))))))
        {
            tile3.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile3.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile4position == new Vector2(1.68f, -1.68f)) 
                    || ((tile4position == new Vector2(1.68f, 1.68f)) 
                    || (tile4position == new Vector2(0f, 0f))))))
        {
            tile4.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile4.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile5position == new Vector2(1.68f, -1.68f)) 
                    || ((tile5position == new Vector2(1.68f, 1.68f)) 
                    || (tile5position == new Vector2(0f, 0f))))))
        {
            tile5.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile5.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile6position == new Vector2(1.68f, -1.68f)) 
                    || ((tile6position == new Vector2(1.68f, 1.68f)) 
                    || (tile6position == new Vector2(0f, 0f))))))
        {
            tile6.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile6.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile7position == new Vector2(1.68f, -1.68f)) 
                    || ((tile7position == new Vector2(1.68f, 1.68f)) 
                    || (tile7position == new Vector2(0f, 0f))))))
        {
            tile7.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile7.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile8position == new Vector2(1.68f, -1.68f)) 
                    || ((tile8position == new Vector2(1.68f, 1.68f)) 
                    || (tile8position == new Vector2(0f, 0f))))))
        {
            tile8.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile8.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile9position == new Vector2(1.68f, -1.68f)) 
                    || ((tile9position == new Vector2(1.68f, 1.68f)) 
                    || (tile9position == new Vector2(0f, 0f))))))
        {
            tile9.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile9.GetComponent<BoxCollider>().enabled = false;
        }
    }
}
