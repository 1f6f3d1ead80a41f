/*
 * Each frame, while tile1 sits in the corner cell (-1.68, -1.68), enables box colliders only on
 * the tiles in the two cells beside it. Then, on a left-button release over a Puzzle-tagged
 * collider, it swaps that tile with tile1, plays tilesound and adds one to the move count in
 * DradetixMovesCount. The game-over flag, read from DradetixMoveObject1 on the MainCamera-tagged
 * object, blocks the swap. DradetixMoveObject8 and DradetixMoveObject9 repeat this for other
 * cells, so only the script whose cell holds tile1 acts.
 */
using UnityEngine;

public class DradetixMoveObject7 : MonoBehaviour {
	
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
	/// Scratch slot that holds the clicked tile's old position while the two tiles swap.
	/// </summary>
	public Vector2 temp2;
	/// <summary>
	/// These are per-frame copies of the tile positions, and converting from Vector3 drops z.
	/// Unity's Vector2 == compares approximately, so small float drift still matches the grid
	/// values.
	/// </summary>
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
		
		// The colliders are set before the raycast below, so this frame's hit test already sees
		// only tiles next to tile1, because a raycast does not hit disabled colliders.
		if (tile1position == new Vector2(-(1.68f), -(1.68f))) {
			Tile7PositionCheck();
		}
		
		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
		
		if (check && Input.GetMouseButtonUp (0)) {
			
			if (tile1position == new Vector2(-(1.68f), -(1.68f)) && hit.collider.gameObject.tag == "Puzzle") {
				
				if(!gover) {
					
					audio.PlayOneShot (tilesound);
					
					temp2 = hit.collider.gameObject.transform.position;
					// Assigning a Vector2 to position sets z to 0 for both swapped tiles.
					hit.collider.gameObject.transform.position = tile1position;
					tile1position = temp2;
					tile1.transform.position = tile1position;
					
					GameObject.FindWithTag ("MainCamera").GetComponent<DradetixMovesCount> ().MoveCount ();
				}
			}
		}
	}
	
	/// <summary>
	/// Adjacency for (-1.68, -1.68): a tile at (-1.68, 0) or (0, -1.68) gets its collider enabled,
	/// and any other tile, such as one at (0, 0), gets it disabled. tile1's own collider is left
	/// alone.
	/// </summary>
	void Tile7PositionCheck() {
		
		if ((tile2position == new Vector2(-(1.68f), 0)) || (tile2position == new Vector2(0, -(1.68f)))) {
			tile2.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		if ((tile3position == new Vector2(-(1.68f), 0)) || (tile3position == new Vector2(0, -(1.68f)))) {
			tile3.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		if ((tile4position == new Vector2(-(1.68f), 0)) || (tile4position == new Vector2(0, -(1.68f)))) {
			tile4.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		if ((tile5position == new Vector2(-(1.68f), 0)) || (tile5position == new Vector2(0, -(1.68f)))) {
			tile5.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		if ((tile6position == new Vector2(-(1.68f), 0)) || (tile6position == new Vector2(0, -(1.68f)))) {
			tile6.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		if ((tile7position == new Vector2(-(1.68f), 0)) || (tile7position == new Vector2(0, -(1.68f)))) {
			tile7.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		if ((tile8position == new Vector2(-(1.68f), 0)) || (tile8position == new Vector2(0, -(1.68f)))) {
			tile8.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		if ((tile9position == new Vector2(-(1.68f), 0)) || (tile9position == new Vector2(0, -(1.68f)))) {
			tile9.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
		
	}
}
