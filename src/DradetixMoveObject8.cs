/*
 * Follows the same per-frame flow as DradetixMoveObject7, but for tile1 in the middle cell (0,
 * -1.68), which has three neighbours instead of two. While tile1 is there, only tiles at (-1.68,
 * -1.68), (1.68, -1.68) or (0, 0) keep an enabled collider, so a released left click can only
 * raycast onto one of them. If that tile is Puzzle-tagged and the DradetixMoveObject1 game-over
 * flag is false, it swaps positions with tile1, tilesound plays and DradetixMovesCount.MoveCount
 * adds one.
 */
using UnityEngine;

public class DradetixMoveObject8 : MonoBehaviour {
	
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
	bool gover;
	public AudioClip tilesound;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void Update () {
		
		// The flag is re-read each frame before the click is handled, so a game over blocks the
		// very next swap.
		gover = GameObject.FindWithTag ("MainCamera").GetComponent<DradetixMoveObject1> ().gameover;
		
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		
		// This test and the one at the click use the same position snapshot, so the collider
		// layout and the swap agree within a frame.
		if (tile1position == new Vector2(0, -(1.68f))) {
			Tile8PositionCheck();
		}
		
		// Physics.Raycast only reports enabled colliders, which is what makes the disabled
		// non-neighbours unclickable.
		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
		
		if (check && Input.GetMouseButtonUp (0)) {
			
			if (tile1position == new Vector2(0, -(1.68f)) && hit.collider.gameObject.tag == "Puzzle") {
				
				if(!gover) {
					
					audio.PlayOneShot (tilesound);
					
					// Worked swap: with the clicked tile at (0, 0) and tile1 at (0, -1.68), temp2
					// keeps (0, 0). The tile then moves to (0, -1.68) with z at 0, and tile1 moves
					// to (0, 0).
					temp2 = hit.collider.gameObject.transform.position;
					hit.collider.gameObject.transform.position = tile1position;
					tile1position = temp2;
					tile1.transform.position = tile1position;
					
					GameObject.FindWithTag ("MainCamera").GetComponent<DradetixMovesCount> ().MoveCount ();
				}
			}
		}
	}
	
	/// <summary>
	/// Three-way adjacency for (0, -1.68) covers the cells to the left and right and the cell at
	/// (0, 0). A tile at (1.68, 0) is diagonal, so its collider is disabled.
	/// </summary>
	void Tile8PositionCheck() {
		
		if ((tile2position == new Vector2(-(1.68f), -(1.68f))) || (tile2position == new Vector2(1.68f, -(1.68f))) || (tile2position == new Vector2(0f, 0f))) {
			tile2.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		if ((tile3position == new Vector2(-(1.68f), -(1.68f))) || (tile3position == new Vector2(1.68f, -(1.68f))) || (tile3position == new Vector2(0f, 0f))) {
			tile3.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		if ((tile4position == new Vector2(-(1.68f), -(1.68f))) || (tile4position == new Vector2(1.68f, -(1.68f))) || (tile4position == new Vector2(0f, 0f))) {
			tile4.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		if ((tile5position == new Vector2(-(1.68f), -(1.68f))) || (tile5position == new Vector2(1.68f, -(1.68f))) || (tile5position == new Vector2(0f, 0f))) {
			tile5.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		if ((tile6position == new Vector2(-(1.68f), -(1.68f))) || (tile6position == new Vector2(1.68f, -(1.68f))) || (tile6position == new Vector2(0f, 0f))) {
			tile6.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		if ((tile7position == new Vector2(-(1.68f), -(1.68f))) || (tile7position == new Vector2(1.68f, -(1.68f))) || (tile7position == new Vector2(0f, 0f))) {
			tile7.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		if ((tile8position == new Vector2(-(1.68f), -(1.68f))) || (tile8position == new Vector2(1.68f, -(1.68f))) || (tile8position == new Vector2(0f, 0f))) {
			tile8.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		if ((tile9position == new Vector2(-(1.68f), -(1.68f))) || (tile9position == new Vector2(1.68f, -(1.68f))) || (tile9position == new Vector2(0f, 0f))) {
			tile9.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
		
	}
}
