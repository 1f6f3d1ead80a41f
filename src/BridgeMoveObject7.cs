/*
 * Lets the player slide tiles on a 3×3 grid, with cells 1.68 units apart, while tile1 sits in the
 * cell at (-1.68, -1.68). Each frame it reads the game-over flag from the BridgeMoveObject1 on the
 * MainCamera-tagged object and caches all nine tile positions. If tile1 is in that cell, it turns
 * on BoxColliders only for tiles in the two neighbouring cells, so that among tiles 2 to 9 only
 * those can be hit by the click raycast. When the left button is released over a hit "Puzzle"
 * object, it swaps that object with tile1, plays a sound and adds a move on BridgeMovesCount.
 */
using UnityEngine;

public class BridgeMoveObject7 : MonoBehaviour {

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

	private bool gover;

	public AudioClip tilesound;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		// The flag is looked up again every frame, so game over takes effect on the next frame;
		// this throws if no MainCamera-tagged object exists or it has no BridgeMoveObject1.
		gover = GameObject.FindWithTag("MainCamera").GetComponent<BridgeMoveObject1>().gameover;

		// Storing positions as Vector2 drops z, so all matching below uses only x and y; Unity's
		// Vector2 == allows a tiny tolerance, which absorbs float drift.
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;


		// if tile1 is in the right spot calc moves for tile7
		if (tile1position == new Vector2(-1.68f, -1.68f)) {
			// This runs before the raycast, so the colliders match the current layout when the
			// click is tested.
			Tile7PositionCheck();
		}

		// Physics.Raycast skips disabled colliders, so a hit here is a neighbour of tile1 or some
		// other collider in the scene.
		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
		if (check) {
			// GetMouseButtonUp is true only in the frame the button is released, so one click
			// gives at most one swap from this script.
			if (Input.GetMouseButtonUp(0)){ 
				if(tile1position == new Vector2(-1.68f,-1.68f) && hit.collider.gameObject.tag == "Puzzle" && !gover){
					
					audio.PlayOneShot(tilesound);

					// Example: clicking a tile at (-1.68, 0) stores (-1.68, 0), puts that tile at
					// (-1.68, -1.68) and moves tile1 to (-1.68, 0).
					temp2 = hit.collider.gameObject.transform.position;
					
					// Assigning a Vector2 to position sets z to 0.
					hit.collider.gameObject.transform.position = tile1position;
					
				
					tile1position = temp2;
					// tile1 has now left (-1.68, -1.68), so from the next frame this script leaves
					// the colliders alone until tile1 comes back.
					tile1.transform.position = tile1position;

					// Each swap counts as exactly one move.
					GameObject.FindWithTag("MainCamera").GetComponent<BridgeMovesCount>().MoveCount();

				}
				
			}
		}



	
	}

	// when tile1 pos equals (-1.68, -1.68)
	void Tile7PositionCheck(){//calc the possible moves

		// Tiles 2 to 9 all get the same test: the collider is on only at (-1.68, 0) or (0, -1.68),
		// and off anywhere else, so the tile cannot be clicked there. tile1's own collider is not
		// changed here.
		if (tile2position == new Vector2(-1.68f, 0) || tile2position == new Vector2(0, -1.68f)) {
			tile2.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile3position == new Vector2(-1.68f, 0) || tile3position == new Vector2(0, -1.68f)) {
			tile3.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile4position == new Vector2(-1.68f, 0) || tile4position == new Vector2(0, -1.68f)) {
			tile4.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile5position == new Vector2(-1.68f, 0) || tile5position == new Vector2(0, -1.68f)) {
			tile5.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile6position == new Vector2(-1.68f, 0) || tile6position == new Vector2(0, -1.68f)) {
			tile6.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile7position == new Vector2(-1.68f, 0) || tile7position == new Vector2(0, -1.68f)) {
			tile7.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile8position == new Vector2(-1.68f, 0) || tile8position == new Vector2(0, -1.68f)) {
			tile8.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile9position == new Vector2(-1.68f, 0) || tile9position == new Vector2(0, -1.68f)) {
			tile9.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
	}
}
