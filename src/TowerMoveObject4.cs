/*
 * Drives moves while tile1 occupies the left-middle cell (-1.68, 0). Each frame it reads the
 * gameover flag from TowerMoveObject1 on the MainCamera-tagged object and snapshots all nine tile
 * positions. If tile1 is in that cell, it enables colliders only on tiles directly above, below or
 * to the right of it. A left-button release over one of those Puzzle-tagged tiles swaps it with
 * tile1, plays tilesound and reports the move to TowerMovesCount.
 */
using UnityEngine;

public class TowerMoveObject4:MonoBehaviour{
    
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
    /// Buffer that keeps the clicked tile's old position during the swap.
    /// </summary>
    public Vector2 temp4;
    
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
        // Looked up by tag every frame. If no object carries the MainCamera tag, or it has no
        // TowerMoveObject1, this line throws before any tile is read.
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
        // Runs the collider pass before the raycast, so the tiles that can be hit match tile1's
        // current cell in this same frame.
        if((tile1position == new Vector2(-1.68f, 0f)))
        {
            Tile4PositionCheck();
        }
        // Physics.Raycast skips disabled colliders, so only the neighbours enabled above can be
        // hit.
        check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
        // The left operands are tested first, so hit.collider is only touched once the ray has hit
        // something and the button has just been released.
        if (((check && Input.GetMouseButtonUp(0)) 
                    && ((tile1position == new Vector2(-1.68f, 0f)) 
                    && ((hit.collider.gameObject.tag == "Puzzle") && (gover == false)))))
        {
            audio.PlayOneShot(tilesound);
            // Example: clicking the tile at (0, 0) stores (0, 0), puts that tile at (-1.68, 0) and
            // puts tile1 at (0, 0), both with z set to 0.
            this.temp4 = hit.collider.gameObject.transform.position;
            hit.collider.gameObject.transform.position = tile1position;
            tile1position = this.temp4;
            tile1.transform.position = tile1position;
            // Once tile1 has moved, it no longer matches (-1.68, 0), so from the next frame this
            // script stops changing colliders and accepts no clicks.
            GameObject.FindWithTag("MainCamera").GetComponent<TowerMovesCount>().MoveCount();
        }
    }
    
    /// <summary>
    /// The neighbour set is (-1.68, 1.68), (-1.68, -1.68) and (0, 0). For example, a tile at
    /// (-1.68, -1.68) is enabled, while a tile at (1.68, 0) is disabled. Each tile is decided on
    /// its own, so the pass never depends on which tile object sits where.
    /// </summary>
    private void Tile4PositionCheck()
    {
        if ((((tile2position == new Vector2(-1.68f, 1.68f)) 
                    || ((tile2position == new Vector2(-1.68f, -1.68f)) 
                    || (tile2position == new Vector2(0f, 0f))))))
        {
            tile2.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile2.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile3position == new Vector2(-1.68f, 1.68f)) 
                    || ((tile3position == new Vector2(-1.68f, -1.68f)) 
                    || (tile3position == new Vector2(0f, 0f))))))
        {
            tile3.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile3.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile4position == new Vector2(-1.68f, 1.68f)) 
                    || ((tile4position == new Vector2(-1.68f, -1.68f)) 
                    || (tile4position == new Vector2(0f, 0f))))))
        {
            tile4.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile4.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile5position == new Vector2(-1.68f, 1.68f)) 
                    || ((tile5position == new Vector2(-1.68f, -1.68f)) 
                    || (tile5position == new Vector2(0f, 0f))))))
        {
            tile5.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile5.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile6position == new Vector2(-1.68f, 1.68f)) 
                    || ((tile6position == new Vector2(-1.68f, -1.68f)) 
                    || (tile6position == new Vector2(0f, 0f))))))
        {
            tile6.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile6.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile7position == new Vector2(-1.68f, 1.68f)) 
                    || ((tile7position == new Vector2(-1.68f, -1.68f)) 
                    || (tile7position == new Vector2(0f, 0f))))))
        {
            tile7.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile7.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile8position == new Vector2(-1.68f, 1.68f)) 
                    || ((tile8position == new Vector2(-1.68f, -1.68f)) 
                    || (tile8position == new Vector2(0f, 0f))))))
        {
            tile8.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile8.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile9position == new Vector2(-1.68f, 1.68f)) 
                    || ((tile9position == new Vector2(-1.68f, -1.68f)) 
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
