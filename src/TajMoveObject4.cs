/*
 * Handles the sliding-puzzle state where tile1, the gap, is in the left middle cell (-1.68, 0) of
 * the 3-by-3 grid. Update copies every tile's position each frame. While tile1 is in that cell,
 * Tile4PositionCheck leaves colliders on only for the tiles above, below and to the right of it. A
 * left-button release whose raycast lands on a Puzzle-tagged tile, while TajMoveObject1 on the
 * main camera has not flagged gameover, swaps that tile with tile1, plays tilesound and counts the
 * move through TajMovesCount.
 */
using UnityEngine;

public class TajMoveObject4 : MonoBehaviour {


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
	public GameObject tile9;	// tile of the puzzle

	/// <summary>
	/// Scratch copy of the clicked tile's position, kept so tile1 can move there after the clicked
	/// tile is put in tile1's cell.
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
	void Start () {
	
	}

	 void  Update (){
		gover =  GameObject.FindWithTag("MainCamera").GetComponent<TajMoveObject1>().gameover;
		tile1position = tile1.transform.position;	// current position of tile 1
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		// Outside this cell the script changes no colliders; the cell is compared as a Vector2, so
		// tile z values play no part.
		if (tile1position == new Vector2(-1.68f, 0)) {	// checks puzzle 4
			Tile4PositionCheck();
		}
		
		 // The ray runs from the camera through the cursor every frame; only a hit together with a
		 // left-button release on this frame leads to a swap.
		 check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit);
		if (check && Input.GetMouseButtonUp (0)) {	// if mouse is clicked
			if (tile1position == new Vector2(-1.68f, 0) && hit.collider.gameObject.tag == "Puzzle" && gover == false) {
				audio.PlayOneShot(tilesound);
				temp4 = hit.collider.gameObject.transform.position;
				hit.collider.gameObject.transform.position = tile1position;
				tile1position = temp4;
				// Example: when the tile at (0, 0) is clicked, it moves to (-1.68, 0) and tile1
				// moves to (0, 0), both with z set to 0.
				tile1.transform.position = tile1position;
				GameObject.FindWithTag("MainCamera").GetComponent<TajMovesCount>().MoveCount();
			}
		}
	}

	/// <summary>
	/// Three cells border (-1.68, 0): (-1.68, 1.68) above, (-1.68, -1.68) below and (0, 0) to the
	/// right; tiles there stay clickable and every other tile from tile2 to tile9 loses its
	/// collider.
	/// </summary>
	void Tile4PositionCheck (){
		if (tile2position == new Vector2(-1.68f, 1.68f) || tile2position == new Vector2(-1.68f, -1.68f) || tile2position == new Vector2(0, 0)) {
			tile2.GetComponent<BoxCollider>().enabled = true;
		}
		else 
			tile2.GetComponent<BoxCollider>().enabled = false;
		if (tile3position == new Vector2(-1.68f, 1.68f) || tile3position == new Vector2(-1.68f, -1.68f) || tile3position == new Vector2(0, 0)) {
			tile3.GetComponent<BoxCollider>().enabled = true;
		}
		else 
			tile3.GetComponent<BoxCollider>().enabled = false;
		if (tile4position == new Vector2(-1.68f, 1.68f) || tile4position == new Vector2(-1.68f, -1.68f) || tile4position == new Vector2(0, 0)) {
			tile4.GetComponent<BoxCollider>().enabled = true;
		}
		else 
			tile4.GetComponent<BoxCollider>().enabled = false;
		if (tile5position == new Vector2(-1.68f, 1.68f) || tile5position == new Vector2(-1.68f, -1.68f) || tile5position == new Vector2(0, 0)) {
			tile5.GetComponent<BoxCollider>().enabled = true;
		}
		else 
			tile5.GetComponent<BoxCollider>().enabled = false;
		if (tile6position == new Vector2(-1.68f, 1.68f) || tile6position == new Vector2(-1.68f, -1.68f) || tile6position == new Vector2(0, 0)) {
			tile6.GetComponent<BoxCollider>().enabled = true;
		}
		else 
			tile6.GetComponent<BoxCollider>().enabled = false;
		if (tile7position == new Vector2(-1.68f, 1.68f) || tile7position == new Vector2(-1.68f, -1.68f) || tile7position == new Vector2(0, 0)) {
			tile7.GetComponent<BoxCollider>().enabled = true;
		}
		else 
			tile7.GetComponent<BoxCollider>().enabled = false;
		if (tile8position == new Vector2(-1.68f, 1.68f) || tile8position == new Vector2(-1.68f, -1.68f) || tile8position == new Vector2(0, 0)) {
			tile8.GetComponent<BoxCollider>().enabled = true;
		}
		else 
			tile8.GetComponent<BoxCollider>().enabled = false;
		if (tile9position == new Vector2(-1.68f, 1.68f) || tile9position == new Vector2(-1.68f, -1.68f) || tile9position == new Vector2(0, 0)) {
			tile9.GetComponent<BoxCollider>().enabled = true;
		}
		else 
			tile9.GetComponent<BoxCollider>().enabled = false;
	}
}
