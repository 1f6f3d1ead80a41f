/*
 * Handles the sliding-puzzle state where tile1, the gap, is in the right middle cell (1.68, 0) of
 * the 3-by-3 grid. Update reads all nine tile positions each frame, and while tile1 is there,
 * Tile6PositionCheck enables colliders only for the tiles directly above, below and to the left. A
 * left-button release that raycasts onto a Puzzle-tagged tile swaps it with tile1, plays tilesound
 * and counts a move on TajMovesCount, unless TajMoveObject1 on the main camera reports gameover.
 */
using UnityEngine;

public class TajMoveObject6 : MonoBehaviour {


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
	/// Temporary copy of the clicked tile's position, used to move tile1 after the clicked tile
	/// takes its cell.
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
	private bool gover;	// variable to check of the game is over
	public AudioClip tilesound;

	void Start () {
	
	}

	 void  Update (){
		gover =  GameObject.FindWithTag("MainCamera").GetComponent<TajMoveObject1>().gameover;
		// Positions are stored as Vector2, which drops z, so all cell tests below compare x and y
		// only.
		tile1position = tile1.transform.position;	// current position of tile 1
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		if (tile1position == new Vector2(1.68f, 0)) {	// checks puzzle 6
			Tile6PositionCheck();
		}
		
		 check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit);
		// A release over nothing leaves check false and skips the block, and the raycast ignores
		// colliders that are disabled at that moment, so those tiles cannot be the hit.
		if (check && Input.GetMouseButtonUp (0)) {	// if mouse is clicked
			if (tile1position == new Vector2(1.68f, 0) && hit.collider.gameObject.tag == "Puzzle" && gover == false) {
				audio.PlayOneShot(tilesound);
				temp2 = hit.collider.gameObject.transform.position;
				hit.collider.gameObject.transform.position = tile1position;
				tile1position = temp2;
				// Example: clicking the tile at (1.68, 1.68) moves it to (1.68, 0) and tile1 to
				// (1.68, 1.68); the next frame's position check then no longer matches this cell.
				tile1.transform.position = tile1position;
				GameObject.FindWithTag("MainCamera").GetComponent<TajMovesCount>().MoveCount();
			}
		}
	}

	/// <summary>
	/// The neighbours of (1.68, 0) are (1.68, -1.68), (1.68, 1.68) and (0, 0); tile2 to tile9 keep
	/// a collider only there, and tile1's own collider is never changed here.
	/// </summary>
	void Tile6PositionCheck (){
		if (tile2position == new Vector2(1.68f, -1.68f) || tile2position == new Vector2(1.68f, 1.68f) || tile2position == new Vector2(0, 0)) {
			tile2.GetComponent<BoxCollider>().enabled = true;
		}
		else 
			tile2.GetComponent<BoxCollider>().enabled = false;
		if (tile3position == new Vector2(1.68f, -1.68f) || tile3position == new Vector2(1.68f, 1.68f) || tile3position == new Vector2(0, 0)) {
			tile3.GetComponent<BoxCollider>().enabled = true;
		}
		else 
			tile3.GetComponent<BoxCollider>().enabled = false;
		if (tile4position == new Vector2(1.68f, -1.68f) || tile4position == new Vector2(1.68f, 1.68f) || tile4position == new Vector2(0, 0)) {
			tile4.GetComponent<BoxCollider>().enabled = true;
		}
		else 
			tile4.GetComponent<BoxCollider>().enabled = false;
		if (tile5position == new Vector2(1.68f, -1.68f) || tile5position == new Vector2(1.68f, 1.68f) || tile5position == new Vector2(0, 0)) {
			tile5.GetComponent<BoxCollider>().enabled = true;
		}
		else 
			tile5.GetComponent<BoxCollider>().enabled = false;
		if (tile6position == new Vector2(1.68f, -1.68f) || tile6position == new Vector2(1.68f, 1.68f) || tile6position == new Vector2(0, 0)) {
			tile6.GetComponent<BoxCollider>().enabled = true;
		}
		else 
			tile6.GetComponent<BoxCollider>().enabled = false;
		if (tile7position == new Vector2(1.68f, -1.68f) || tile7position == new Vector2(1.68f, 1.68f) || tile7position == new Vector2(0, 0)) {
			tile7.GetComponent<BoxCollider>().enabled = true;
		}
		else 
			tile7.GetComponent<BoxCollider>().enabled = false;
		if (tile8position == new Vector2(1.68f, -1.68f) || tile8position == new Vector2(1.68f, 1.68f)|| tile8position == new Vector2(0, 0)) {
			tile8.GetComponent<BoxCollider>().enabled = true;
		}
		else 
			tile8.GetComponent<BoxCollider>().enabled = false;
		if (tile9position == new Vector2(1.68f, -1.68f) || tile9position == new Vector2(1.68f, 1.68f)|| tile9position == new Vector2(0, 0)) {
			tile9.GetComponent<BoxCollider>().enabled = true;
		}
		else 
			tile9.GetComponent<BoxCollider>().enabled = false;
	}
}
