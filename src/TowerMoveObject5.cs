/*
 * Drives moves while tile1 sits in the centre cell (0, 0), where it has four neighbours instead of
 * two or three. Every frame it copies the gameover flag from TowerMoveObject1 on the
 * MainCamera-tagged object and reads all nine tile positions. When tile1 is centred, it enables
 * colliders only on tiles one step up, down, left or right. A left-button release over such a
 * tile, when it is tagged Puzzle, swaps the tile with tile1, plays tilesound and calls MoveCount
 * on TowerMovesCount. Corner tiles stay unclickable while tile1 is centred.
 */
using UnityEngine;

public class TowerMoveObject5:MonoBehaviour{
    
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
    /// Scratch copy of the clicked tile's position, kept so the swap can write both transforms.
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
        // Refreshed each frame, so clicks stop in the same frame the flag turns true.
        gover = GameObject.FindWithTag("MainCamera").GetComponent<TowerMoveObject1>().gameover;
        // Converting each transform.position to Vector2 discards z, so a tile with any depth still
        // matches its cell.
        tile1position = tile1.transform.position;
        tile2position = tile2.transform.position;
        tile3position = tile3.transform.position;
        tile4position = tile4.transform.position;
        tile5position = tile5.transform.position;
        tile6position = tile6.transform.position;
        tile7position = tile7.transform.position;
        tile8position = tile8.transform.position;
        tile9position = tile9.transform.position;
        // Unity's Vector2 == allows a tiny tolerance, so small float drift still counts as the
        // centre cell.
        if((tile1position == new Vector2(0f, 0f)))
        {
            Tile5PositionCheck();
        }
        // The ray starts at the cursor's screen point. Tiles whose colliders were disabled above
        // cannot be returned as hits.
        check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
        // Evaluated left to right with short-circuiting: no hit, no release or tile1 off-centre
        // stops the test before hit.collider is read.
        if (((check && Input.GetMouseButtonUp(0)) 
                    && ((tile1position == new Vector2(0f, 0f)) 
                    && ((hit.collider.gameObject.tag == "Puzzle") && (gover == false)))))
        {
            // PlayOneShot plays tilesound through this object's AudioSource without stopping a
            // clip already playing.
            audio.PlayOneShot(tilesound);
            // Example: clicking the tile at (-1.68, 0) stores (-1.68, 0), moves it to (0, 0) and
            // moves tile1 to (-1.68, 0). Both z values become 0.
            this.temp4 = hit.collider.gameObject.transform.position;
            hit.collider.gameObject.transform.position = tile1position;
            tile1position = this.temp4;
            tile1.transform.position = tile1position;
            // tile1 now sits on an edge cell, so from the next frame this script no longer enables
            // colliders or accepts clicks.
            GameObject.FindWithTag("MainCamera").GetComponent<TowerMovesCount>().MoveCount();
        }
    }
    
    /// <summary>
    /// Enables a tile's BoxCollider only at (0, 1.68), (0, -1.68), (-1.68, 0) or (1.68, 0). For
    /// example, a tile at (1.68, 1.68) is a diagonal, so its collider is disabled. Every tile needs
    /// a BoxCollider, or this pass throws.
    /// </summary>
    private void Tile5PositionCheck()
    {
        if ((((tile2position == new Vector2(0f, 1.68f)) 
                    || ((tile2position == new Vector2(0f, -1.68f)) 
                    || ((tile2position == new Vector2(-1.68f, 0f)) 
                    || (tile2position == new Vector2(1.68f, 0f)))))))
        {
            tile2.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile2.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile3position == new Vector2(0f, 1.68f)) 
                    || ((tile3position == new Vector2(0f, -1.68f)) 
                    || ((tile3position == new Vector2(-1.68f, 0f)) 
                    || (tile3position == new Vector2(1.68f, 0f)))))))
        {
            tile3.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile3.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile4position == new Vector2(0f, 1.68f)) 
                    || ((tile4position == new Vector2(0f, -1.68f)) 
                    || ((tile4position == new Vector2(-1.68f, 0f)) 
                    || (tile4position == new Vector2(1.68f, 0f)))))))
        {
            tile4.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile4.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile5position == new Vector2(0f, 1.68f)) 
                    || ((tile5position == new Vector2(0f, -1.68f)) 
                    || ((tile5position == new Vector2(-1.68f, 0f)) 
                    || (tile5position == new Vector2(1.68f, 0f)))))))
        {
            tile5.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile5.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile6position == new Vector2(0f, 1.68f)) 
                    || ((tile6position == new Vector2(0f, -1.68f)) 
                    || ((tile6position == new Vector2(-1.68f, 0f)) 
                    || (tile6position == new Vector2(1.68f, 0f)))))))
        {
            tile6.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile6.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile7position == new Vector2(0f, 1.68f)) 
                    || ((tile7position == new Vector2(0f, -1.68f)) 
                    || ((tile7position == new Vector2(-1.68f, 0f)) 
                    || (tile7position == new Vector2(1.68f, 0f)))))))
        {
            tile7.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile7.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile8position == new Vector2(0f, 1.68f)) 
                    || ((tile8position == new Vector2(0f, -1.68f)) 
                    || ((tile8position == new Vector2(-1.68f, 0f)) 
                    || (tile8position == new Vector2(1.68f, 0f)))))))
        {
            tile8.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile8.GetComponent<BoxCollider>().enabled = false;
        }
        if ((((tile9position == new Vector2(0f, 1.68f)) 
                    || ((tile9position == new Vector2(0f, -1.68f)) 
                    || ((tile9position == new Vector2(-1.68f, 0f)) 
                    || (tile9position == new Vector2(1.68f, 0f)))))))
        {
            tile9.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            tile9.GetComponent<BoxCollider>().enabled = false;
        }
    }
}
