/*
 * Follows the same per-frame flow as DradetixMoveObject7, applied to the corner cell (1.68,
 * -1.68). While tile1 is there, only tiles at (1.68, 0) or (0, -1.68) keep enabled colliders, so
 * only they can be hit. A left-button release on one tagged Puzzle, with the DradetixMoveObject1
 * game-over flag false, swaps it with tile1, plays tilesound and calls
 * DradetixMovesCount.MoveCount.
 */
using UnityEngine;

public class DradetixMoveObject9 : MonoBehaviour {
	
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
		
		// FindWithTag and GetComponent run every frame. The MainCamera-tagged object must carry
		// DradetixMoveObject1 and, for the move count, DradetixMovesCount.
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
		
		// When tile1 is in another cell, this script leaves every collider untouched and the
		// layout stays as the script for tile1's cell set it.
		if (tile1position == new Vector2(1.68f, -(1.68f))) {
			Tile9PositionCheck();
		}
		
		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
		
		if (check && Input.GetMouseButtonUp (0)) {
			
			// The tag test keeps colliders under the cursor that are not puzzle tiles from being
			// swapped.
			if (tile1position == new Vector2(1.68f, -(1.68f)) && hit.collider.gameObject.tag == "Puzzle") {
				
				if(!gover) {
					
					// audio is this object's AudioSource, and PlayOneShot lets quick successive
					// clicks each play the clip without cutting the last one off.
					audio.PlayOneShot (tilesound);
					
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
	/// Example: tile5 at (0, -1.68) is enabled, tile6 at (0, 0) is disabled as a diagonal, and
	/// tile3 at (1.68, 0) is enabled.
	/// </summary>
	void Tile9PositionCheck() {
		
		if ((tile2position == new Vector2(1.68f, 0)) || (tile2position == new Vector2(0, -(1.68f)))) {
			tile2.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		if ((tile3position == new Vector2(1.68f, 0)) || (tile3position == new Vector2(0, -(1.68f)))) {
			tile3.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		if ((tile4position == new Vector2(1.68f, 0)) || (tile4position == new Vector2(0, -(1.68f)))) {
			tile4.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		if ((tile5position == new Vector2(1.68f, 0)) || (tile5position == new Vector2(0, -(1.68f)))) {
			tile5.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		if ((tile6position == new Vector2(1.68f, 0)) || (tile6position == new Vector2(0, -(1.68f)))) {
			tile6.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		if ((tile7position == new Vector2(1.68f, 0)) || (tile7position == new Vector2(0, -(1.68f)))) {
			tile7.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		if ((tile8position == new Vector2(1.68f, 0)) || (tile8position == new Vector2(0, -(1.68f)))) {
			tile8.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		if ((tile9position == new Vector2(1.68f, 0)) || (tile9position == new Vector2(0, -(1.68f)))) {
			tile9.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
		
	}
}
