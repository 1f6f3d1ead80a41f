/*
 * Controls tile swaps on the 3×3 grid while tile1 occupies the cell at (1.68, -1.68). Each frame
 * it reads game over from BridgeMoveObject1 on the MainCamera-tagged object, caches the nine tile
 * positions and, when tile1 is in that cell, leaves BoxColliders on only for tiles in its two
 * neighbouring cells. A left-button release whose raycast hits a "Puzzle" object swaps it with
 * tile1, plays a sound and calls BridgeMovesCount.MoveCount. No swap happens when tile1 is
 * elsewhere or the game is over.
 */
using UnityEngine;

public class BridgeMoveObject9 : MonoBehaviour {
	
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
		
		// This is read fresh every frame, and it throws if the MainCamera-tagged object or its
		// BridgeMoveObject1 is missing.
		gover = GameObject.FindWithTag("MainCamera").GetComponent<BridgeMoveObject1>().gameover;
		
		// Only x and y are kept, and cell matches rely on Unity's tolerant Vector2 equality.
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		
		// if tile1 is in the right spot calc moves for tile9
		if (tile1position == new Vector2(1.68f, -1.68f)) {
			// This runs ahead of the raycast, so the click is tested against this frame's
			// neighbour set.
			Tile9PositionCheck();
		}
		
		// A hit can only be an enabled collider: a neighbour of tile1, or some other collider in
		// the scene.
		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
		if (check) {
			if (Input.GetMouseButtonUp(0)){ 
				// The "Puzzle" tag check keeps clicks on other colliders from moving anything.
				if(tile1position == new Vector2(1.68f,-1.68f) && hit.collider.gameObject.tag == "Puzzle" && !gover){

					audio.PlayOneShot(tilesound);

					// Example: clicking a tile at (1.68, 0) stores (1.68, 0), moves that tile to
					// (1.68, -1.68) and tile1 up to (1.68, 0).
					temp2 = hit.collider.gameObject.transform.position;
					
					hit.collider.gameObject.transform.position = tile1position;
					
					
					tile1position = temp2;
					// Both moved objects end up at z = 0. tile1 has left this script's cell, so
					// the colliders stay as they are until tile1 returns.
					tile1.transform.position = tile1position;

					// Exactly one move is added per swap.
					GameObject.FindWithTag("MainCamera").GetComponent<BridgeMovesCount>().MoveCount();
					
				}
				
			}
		}
		
		
		
		
	}
	
	// when tile1 pos equals (1.68, -1.68)
	void Tile9PositionCheck(){//calc the possible moves
		
		// Tiles 2 to 9 each keep their collider only at (1.68, 0) or (0, -1.68), the upper and
		// left neighbours of tile1. It is switched off anywhere else. tile1's own collider is left
		// as it is.
		if (tile2position == new Vector2(1.68f, 0) || tile2position == new Vector2(0, -1.68f)) {
			tile2.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile3position == new Vector2(1.68f, 0) || tile3position == new Vector2(0, -1.68f)) {
			tile3.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile4position == new Vector2(1.68f, 0) || tile4position == new Vector2(0, -1.68f)) {
			tile4.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile5position == new Vector2(1.68f, 0) || tile5position == new Vector2(0, -1.68f)) {
			tile5.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile6position == new Vector2(1.68f, 0) || tile6position == new Vector2(0, -1.68f)) {
			tile6.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile7position == new Vector2(1.68f, 0) || tile7position == new Vector2(0, -1.68f)) {
			tile7.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile8position == new Vector2(1.68f, 0) || tile8position == new Vector2(0, -1.68f)) {
			tile8.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile9position == new Vector2(1.68f, 0) || tile9position == new Vector2(0, -1.68f)) {
			tile9.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
	}
}
