/*
 * Handles the sliding-puzzle state in which tile1, acting as the gap, sits in the corner cell
 * (1.68, 1.68) of a three-by-three grid with cells 1.68 units apart. Each frame Update copies the
 * nine tile positions and lets Tile3PositionCheck enable colliders only on the tiles beside that
 * cell. On a released left click that raycasts onto a Puzzle-tagged collider, it swaps the clicked
 * tile with tile1, plays tilesound and calls MoveCount on the main camera's TajMovesCount. Nothing
 * moves once TajMoveObject1 on the main camera reports gameover.
 */
using UnityEngine;

public class TajMoveObject3 : MonoBehaviour {


	/// <summary>
	/// Raycast result from Update; it is read only when check says the ray hit something.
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
	public GameObject tile9;	// tile of the puzzle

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

	void Start () {
	
	}

	 void  Update (){
		// Re-read every frame, so a gameover set in TajMoveObject1 stops swaps from the next frame
		// on.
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
		if (tile1position == new Vector2(1.68f, 1.68f)) {	// checks puzzle 3
			Tile3PositionCheck();
		}

		 check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit);
		if (check && Input.GetMouseButtonUp (0)) {	// if mouse is clicked
			// Each of these per-cell scripts requires a different cell for tile1, so a click is
			// acted on only by the one that matches where the gap is.
			if (tile1position == new Vector2 (1.68f, 1.68f) && hit.collider.gameObject.tag == "Puzzle" && gover == false) { // puzzle3
							audio.PlayOneShot(tilesound);
							temp3 = hit.collider.gameObject.transform.position;
							// Assigning a Vector2 to position sets z to 0; clicking the tile at
							// (0, 1.68) sends it to (1.68, 1.68) and tile1 to (0, 1.68).
							hit.collider.gameObject.transform.position = tile1position;
							tile1position = temp3;
							tile1.transform.position = tile1position;
							GameObject.FindWithTag("MainCamera").GetComponent<TajMovesCount>().MoveCount();
						}
		}
	}

	/// <summary>
	/// Only (0, 1.68) and (1.68, 0) share an edge with the corner, so a tile there gets its
	/// collider enabled and every other tile is disabled, which keeps the click raycast from
	/// landing on tiles that cannot slide.
	/// </summary>
	void Tile3PositionCheck (){
		if (tile2position == new Vector2(0, 1.68f) || tile2position == new Vector2(1.68f, 0)) {
			tile2.GetComponent<BoxCollider>().enabled = true;
		}
		else 
			tile2.GetComponent<BoxCollider>().enabled = false;
		if (tile3position == new Vector2(0, 1.68f) || tile3position == new Vector2(1.68f, 0)) {
			tile3.GetComponent<BoxCollider>().enabled = true;
		}
		else 
			tile3.GetComponent<BoxCollider>().enabled = false;
		if (tile4position == new Vector2(0, 1.68f) || tile4position == new Vector2(1.68f, 0)) {
			tile4.GetComponent<BoxCollider>().enabled = true;
		}
		else 
			tile4.GetComponent<BoxCollider>().enabled = false;
		if (tile5position == new Vector2(0, 1.68f) || tile5position == new Vector2(1.68f, 0)) {
			tile5.GetComponent<BoxCollider>().enabled = true;
		}
		else 
			tile5.GetComponent<BoxCollider>().enabled = false;
		if (tile6position == new Vector2(0, 1.68f) || tile6position == new Vector2(1.68f, 0)) {
			tile6.GetComponent<BoxCollider>().enabled = true;
		}
		else 
			tile6.GetComponent<BoxCollider>().enabled = false;
		if (tile7position == new Vector2(0, 1.68f) || tile7position == new Vector2(1.68f, 0)) {
			tile7.GetComponent<BoxCollider>().enabled = true;
		}
		else 
			tile7.GetComponent<BoxCollider>().enabled = false;
		if (tile8position == new Vector2(0, 1.68f) || tile8position == new Vector2(1.68f, 0)) {
			tile8.GetComponent<BoxCollider>().enabled = true;
		}
		else 
			tile8.GetComponent<BoxCollider>().enabled = false;
		if (tile9position == new Vector2(0, 1.68f) || tile9position == new Vector2(1.68f, 0)) {
			tile9.GetComponent<BoxCollider>().enabled = true;
		}
		else 
			tile9.GetComponent<BoxCollider>().enabled = false;
	}
}
