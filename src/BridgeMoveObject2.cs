/*
 * Handles the puzzle's moves while tile1 sits in the top-middle cell (0, 1.68). Each frame it
 * caches tile positions and enables colliders only on the three neighbouring cells. When a
 * neighbour is clicked it swaps that tile with tile1, unless BridgeMoveObject1 on the
 * MainCamera-tagged object reports gameover. Each swap is counted through BridgeMovesCount.
 */
using UnityEngine;

public class BridgeMoveObject2 : MonoBehaviour {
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
	/// <summary>
	/// Holds the clicked tile's position while it swaps places with tile1.
	/// </summary>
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
	/// Copy of BridgeMoveObject1.gameover, read every frame; true blocks moves after a win or
	/// during a pause.
	/// </summary>
	bool gover;
	public AudioClip tilesound;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	gover = GameObject.FindWithTag ("MainCamera").GetComponent<BridgeMoveObject1> ().gameover;
		
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		
		// Only the top-middle cell is handled here; when tile1 is elsewhere this script changes no
		// colliders.
		if (tile1position == new Vector2 (0f, 1.68f)) {
			Tile2PositionCheck();
		}
		
		
		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
		
		// A release over a Puzzle-tagged tile swaps it with tile1; for example, clicking the tile
		// at (0, 0) moves it to (0, 1.68) and tile1 to (0, 0).
		if (check && Input.GetMouseButtonUp (0) && tile1position == new Vector2 (0f, 1.68f) && hit.collider.gameObject.tag == "Puzzle" && !gover) {
			audio.PlayOneShot(tilesound);
			temp2 = hit.collider.gameObject.transform.position;
			hit.collider.gameObject.transform.position = tile1position;
			tile1position = temp2;
			tile1.transform.position = tile1position;
			GameObject.FindWithTag("MainCamera").GetComponent<BridgeMovesCount> ().MoveCount ();
		}
	}
	
	/// <summary>
	/// The cells next to top-middle are left (-1.68, 1.68), right (1.68, 1.68) and below (0, 0).
	/// Tiles there get enabled colliders and every other tile is disabled, so the raycast can only
	/// hit a legal move.
	/// </summary>
	void Tile2PositionCheck(){
		if (tile2position == new Vector2 (-1.68f, 1.68f) || tile2position == new Vector2 (1.68f, 1.68f) || tile2position == new Vector2 (0f, 0f)) {
			tile2.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile2.GetComponent<BoxCollider> ().enabled = false;
		}
		
		if (tile3position == new Vector2 (-1.68f, 1.68f) || tile3position == new Vector2 (1.68f, 1.68f) || tile3position == new Vector2 (0f, 0f)) {
			tile3.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile3.GetComponent<BoxCollider> ().enabled = false;
		}
		
		if (tile4position == new Vector2 (-1.68f, 1.68f) || tile4position == new Vector2 (1.68f, 1.68f) || tile4position == new Vector2 (0f, 0f)) {
			tile4.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile4.GetComponent<BoxCollider> ().enabled = false;
		}
		
		if (tile5position == new Vector2 (-1.68f, 1.68f) || tile5position == new Vector2 (1.68f, 1.68f) || tile5position == new Vector2 (0f, 0f)) {
			tile5.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile5.GetComponent<BoxCollider> ().enabled = false;
		}
		
		if (tile6position == new Vector2 (-1.68f, 1.68f) || tile6position == new Vector2 (1.68f, 1.68f) || tile6position == new Vector2 (0f, 0f)) {
			tile6.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile6.GetComponent<BoxCollider> ().enabled = false;
		}
		
		if (tile7position == new Vector2 (-1.68f, 1.68f) || tile7position == new Vector2 (1.68f, 1.68f) || tile7position == new Vector2 (0f, 0f)) {
			tile7.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile7.GetComponent<BoxCollider> ().enabled = false;
		}
		
		if (tile8position == new Vector2 (-1.68f, 1.68f) || tile8position == new Vector2 (1.68f, 1.68f) || tile8position == new Vector2 (0f, 0f)) {
			tile8.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile8.GetComponent<BoxCollider> ().enabled = false;
		}
		
		if (tile9position == new Vector2 (-1.68f, 1.68f) || tile9position == new Vector2 (1.68f, 1.68f) || tile9position == new Vector2 (0f, 0f)) {
			tile9.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile9.GetComponent<BoxCollider> ().enabled = false;
		}
	}
}
