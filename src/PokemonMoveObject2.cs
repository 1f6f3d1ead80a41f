/*
 * Handles moves while the blank tile1 sits in the top-middle cell (0,1.68). Each frame it caches
 * the tile positions and enables only the three tiles next to that cell: left, right and centre. A
 * mouse release on one of them swaps it with the blank, unless the pause menu is open, and counts
 * the move. The pause flag comes from the PokemonMoveObject1 on the MainCamera-tagged object, and
 * the move counter lives on that same object.
 */
using UnityEngine;

public class PokemonMoveObject2 : MonoBehaviour {
	RaycastHit hit;
	bool check;
	public GameObject tile1,tile2,tile3,tile4,tile5,tile6,tile7,tile8,tile9;
	public Vector2 temp2;
	Vector2 tile1position,tile2position,tile3position,tile4position,tile5position,tile6position,tile7position,tile8position,tile9position;
	/// <summary>
	/// Copy of the pause flag, refreshed each frame.
	/// </summary>
	bool gover;
	public AudioClip tilesound;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Needs a PokemonMoveObject1 on the MainCamera-tagged object.
		gover = GameObject.FindWithTag ("MainCamera").GetComponent<PokemonMoveObject1> ().gameover;
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		// The neighbours of the top-middle cell are (-1.68,1.68), (1.68,1.68) and (0,0).
		if (tile1position == new Vector2 (0, 1.68f)) {
			Tile2PositionCheck();
		}
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
		// A move needs a ray hit, a left-button release, the blank still at top-middle, a
		// Puzzle-tagged target and no pause.
		if ((check) && (Input.GetMouseButtonUp(0)) && tile1position == new Vector2(0,1.68f) && hit.collider.gameObject.tag == "Puzzle" && !gover) {
			audio.PlayOneShot (tilesound);
			// Holds the clicked tile's cell so the blank can take it after the tile moves.
			temp2 = hit.collider.gameObject.transform.position;
			hit.collider.gameObject.transform.position = tile1position;
			tile1position = temp2;
			tile1.transform.position = tile1position;
			GameObject.FindWithTag ("MainCamera").GetComponent<PokemonMovesCount> ().MoveCount ();
		}
	}
	/// <summary>
	/// Turns on the collider of each tile standing on one of the three neighbour cells and turns it
	/// off for every other tile, so the raycast can only pick tiles that can legally move.
	/// </summary>
	void Tile2PositionCheck(){
		if (tile2position == new Vector2(-1.68f,1.68f) || tile2position == new Vector2(1.68f,1.68f) || tile2position == new Vector2(0,0)) {
			tile2.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile2.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile3position == new Vector2(-1.68f,1.68f) || tile3position == new Vector2(1.68f,1.68f) || tile3position == new Vector2(0,0)) {
			tile3.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile3.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile4position == new Vector2(-1.68f,1.68f) || tile4position == new Vector2(1.68f,1.68f) || tile4position == new Vector2(0,0)) {
			tile4.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile4.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile5position == new Vector2(-1.68f,1.68f) || tile5position == new Vector2(1.68f,1.68f) || tile5position == new Vector2(0,0)) {
			tile5.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile5.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile6position == new Vector2(-1.68f,1.68f) || tile6position == new Vector2(1.68f,1.68f) || tile6position == new Vector2(0,0)) {
			tile6.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile6.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile7position == new Vector2(-1.68f,1.68f) || tile7position == new Vector2(1.68f,1.68f) || tile7position == new Vector2(0,0)) {
			tile7.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile7.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile8position == new Vector2(-1.68f,1.68f) || tile8position == new Vector2(1.68f,1.68f) || tile8position == new Vector2(0,0)) {
			tile8.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile8.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile9position == new Vector2(-1.68f,1.68f) || tile9position == new Vector2(1.68f,1.68f) || tile9position == new Vector2(0,0)){
			tile9.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile9.GetComponent<BoxCollider> ().enabled = false;
		}
	}
}
