/*
 * Handles tile swaps while tile1 is in the top-middle slot (0, 1.68), with the same click-to-swap
 * scheme that ChinaMoveObject1 uses for the top-left slot. Each Update refreshes the nine
 * positions, enables colliders only on tiles beside tile1, and on a mouse release over a Puzzle
 * tile swaps that tile with tile1 and adds a move to ChinaMovesCount. Moves are refused while
 * ChinaMoveObject1 reports gameover.
 */
using UnityEngine;

public class ChinaMoveObject2 : MonoBehaviour {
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
    Vector2 tile1position;
    Vector2 tile2position;
    Vector2 tile3position;
    Vector2 tile4position;
    Vector2 tile5position;
    Vector2 tile6position;
    Vector2 tile7position;
    Vector2 tile8position;
    Vector2 tile9position;

    /// <summary>
    /// Copied each frame from ChinaMoveObject1 on the MainCamera-tagged object; if that component
    /// is missing there, GetComponent returns null and the read throws.
    /// </summary>
    bool gover;

    public AudioClip tilesound;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        gover = GameObject.FindWithTag("MainCamera").GetComponent<ChinaMoveObject1>().gameover;

        // These positions are refreshed before use, so the checks below see this frame's layout.
        tile1position = tile1.transform.position;
        tile2position = tile2.transform.position;
        tile3position = tile3.transform.position;
        tile4position = tile4.transform.position;
        tile5position = tile5.transform.position;
        tile6position = tile6.transform.position;
        tile7position = tile7.transform.position;
        tile8position = tile8.transform.position;
        tile9position = tile9.transform.position;

        // Colliders are touched here only while tile1 is top-middle; in other slots this script
        // leaves them as they are.
        if (tile1position == new Vector2(0.0f, 1.68f)) {

            Tile2PositionCheck();
        }

         check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);

         // All five must hold together: a hit, a release, tile1 top-middle, a Puzzle tag and no
         // gameover; colliders disabled by Tile2PositionCheck cannot be hit, so only tiles beside
         // tile1 qualify.
         if ( check && Input.GetMouseButtonUp(0) && tile1position == new Vector2(0.0f, 1.68f) && hit.collider.gameObject.tag == "Puzzle" && !gover) {

             audio.PlayOneShot(tilesound);
             // The hit tile takes tile1's slot, and tile1 moves to the hit tile's old slot, kept
             // in temp2.
             temp2 = hit.collider.gameObject.transform.position;
             hit.collider.gameObject.transform.position = tile1position;
             tile1position = temp2;
             tile1.transform.position = tile1position;

             GameObject.FindWithTag("MainCamera").GetComponent<ChinaMovesCount>().MoveCount();

        }
	}


    /// <summary>
    /// Enables colliders for tiles at (-1.68, 1.68), (1.68, 1.68) or (0, 0), the top-left,
    /// top-right and centre slots beside top-middle, and disables every other tile's collider.
    /// </summary>
    void Tile2PositionCheck() {

        if (tile2position == new Vector2(-1.68f, 1.68f) || tile2position == new Vector2(1.68f, 1.68f) || tile2position == new Vector2(0.0f, 0.0f)) {

            tile2.GetComponent<BoxCollider>().enabled = true;
        }
        else {

            tile2.GetComponent<BoxCollider>().enabled = false;
        }

        if (tile3position == new Vector2(-1.68f, 1.68f) || tile3position == new Vector2(1.68f, 1.68f) || tile3position == new Vector2(0.0f, 0.0f)) {

            tile3.GetComponent<BoxCollider>().enabled = true;
        }
        else {

            tile3.GetComponent<BoxCollider>().enabled = false;
        }

        if (tile4position == new Vector2(-1.68f, 1.68f) || tile4position == new Vector2(1.68f, 1.68f) || tile4position == new Vector2(0.0f, 0.0f)) {

            tile4.GetComponent<BoxCollider>().enabled = true;
        }
        else {

            tile4.GetComponent<BoxCollider>().enabled = false;
        }

        if (tile5position == new Vector2(-1.68f, 1.68f) || tile5position == new Vector2(1.68f, 1.68f) || tile5position == new Vector2(0.0f, 0.0f)) {

            tile5.GetComponent<BoxCollider>().enabled = true;
        }
        else {

            tile5.GetComponent<BoxCollider>().enabled = false;
        }

        if (tile6position == new Vector2(-1.68f, 1.68f) || tile6position == new Vector2(1.68f, 1.68f) || tile6position == new Vector2(0.0f, 0.0f)) {

            tile6.GetComponent<BoxCollider>().enabled = true;
        }
        else {

            tile6.GetComponent<BoxCollider>().enabled = false;
        }

        if (tile7position == new Vector2(-1.68f, 1.68f) || tile7position == new Vector2(1.68f, 1.68f) || tile7position == new Vector2(0.0f, 0.0f)) {

            tile7.GetComponent<BoxCollider>().enabled = true;
        }
        else {

            tile7.GetComponent<BoxCollider>().enabled = false;
        }

        if (tile8position == new Vector2(-1.68f, 1.68f) || tile8position == new Vector2(1.68f, 1.68f) || tile8position == new Vector2(0.0f, 0.0f)) {

            tile8.GetComponent<BoxCollider>().enabled = true;
        }
        else {

            tile8.GetComponent<BoxCollider>().enabled = false;
        }

        if (tile9position == new Vector2(-1.68f, 1.68f) || tile9position == new Vector2(1.68f, 1.68f) || tile9position == new Vector2(0.0f, 0.0f)) {

            tile9.GetComponent<BoxCollider>().enabled = true;
        }
        else {

            tile9.GetComponent<BoxCollider>().enabled = false;
        }
    }
}
