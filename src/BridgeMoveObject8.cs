/*
 * Handles tile moves on the 3×3 grid while tile1 sits in the cell at (0, -1.68), which has three
 * neighbours. Every frame it reads the game-over flag from BridgeMoveObject1 on the
 * MainCamera-tagged object, caches the nine tile positions and, when tile1 is in that cell,
 * enables BoxColliders only on tiles in the neighbouring cells. A left-button release whose
 * raycast hits a "Puzzle" object then swaps that object with tile1, plays a sound and counts a
 * move on BridgeMovesCount. Nothing happens while tile1 is in any other cell or after game over.
 */
using UnityEngine;

public class BridgeMoveObject8 : MonoBehaviour {
	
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
		
		// This is fetched again each frame, and it throws if the camera object or its
		// BridgeMoveObject1 is missing.
		gover = GameObject.FindWithTag("MainCamera").GetComponent<BridgeMoveObject1>().gameover;
		
		// The Vector2 copies lose z, so the cell tests below depend only on x and y, within
		// Unity's small Vector2 equality tolerance.
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		
		// if tile1 is in the right spot calc moves for tile8
		if (tile1position == new Vector2(0, -1.68f)) {
			// Colliders are set before the click test, so only tiles that are neighbours in this
			// frame's layout can be hit.
			Tile8PositionCheck();
		}
		
		// Disabled colliders are ignored by Physics.Raycast, so tiles 2 to 9 that are not next to
		// tile1 cannot be returned in hit.
		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
		if (check) {
			if (Input.GetMouseButtonUp(0)){ 
				// The cell test is repeated here because the collider setup above is skipped when
				// tile1 is elsewhere.
				if(tile1position == new Vector2(0,-1.68f) && hit.collider.gameObject.tag == "Puzzle" && !gover){

					audio.PlayOneShot(tilesound);

					// Example: clicking a tile at (0, 0) stores (0, 0), moves that tile down to
					// (0, -1.68) and tile1 up to (0, 0).
					temp2 = hit.collider.gameObject.transform.position;
					
					// The Vector2-to-Vector3 conversion puts the moved tile at z = 0.
					hit.collider.gameObject.transform.position = tile1position;
					
				
					tile1position = temp2;
					// After this tile1 is no longer at (0, -1.68), so this script stops changing
					// colliders until tile1 returns there.
					tile1.transform.position = tile1position;

					// The move counter goes up once per swap.
					GameObject.FindWithTag("MainCamera").GetComponent<BridgeMovesCount>().MoveCount();
					
				}
				
			}
		}
		

		
		
	}
	
	// when tile1 pos equals(0,-1.68)
	void Tile8PositionCheck(){//calc the possible moves
		
		// Each of tiles 2 to 9 is enabled only at (-1.68, -1.68), (1.68, -1.68) or (0, 0), the
		// left, right and upper neighbours of tile1. Otherwise it is disabled so a click cannot
		// reach it. tile1's collider is not touched.
		if (tile2position == new Vector2(-1.68f, -1.68f) || tile2position == new Vector2(1.68f, -1.68f) || tile2position == new Vector2(0, 0)) {
			tile2.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile3position == new Vector2(-1.68f, -1.68f) || tile3position == new Vector2(1.68f, -1.68f) || tile3position == new Vector2(0, 0)) {
			tile3.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile4position == new Vector2(-1.68f, -1.68f) || tile4position == new Vector2(1.68f, -1.68f) || tile4position == new Vector2(0, 0)) {
			tile4.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile5position == new Vector2(-1.68f, -1.68f) || tile5position == new Vector2(1.68f, -1.68f) || tile5position == new Vector2(0, 0)) {
			tile5.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile6position == new Vector2(-1.68f, -1.68f) || tile6position == new Vector2(1.68f, -1.68f) || tile6position == new Vector2(0, 0)) {
			tile6.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile7position == new Vector2(-1.68f, -1.68f) || tile7position == new Vector2(1.68f, -1.68f) || tile7position == new Vector2(0, 0)) {
			tile7.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile8position == new Vector2(-1.68f, -1.68f) || tile8position == new Vector2(1.68f, -1.68f) || tile8position == new Vector2(0, 0)) {
			tile8.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile9position == new Vector2(-1.68f, -1.68f) || tile9position == new Vector2(1.68f, -1.68f) || tile9position == new Vector2(0, 0)) {
			tile9.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
	}
}
