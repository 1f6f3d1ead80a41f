/*
 * Handles tile moves while tile1 sits at (1.68, -1.68). Update reads the game-over flag and the
 * nine tile positions each frame, with z dropped. If tile1 is at that corner, Tile9PositionCheck
 * leaves clickable only tiles at (1.68, 0) or (0, -1.68). A mouse release over one of them makes
 * it swap places with tile1, plays tilesound, and calls MoveCount on the MainCamera object.
 */
using UnityEngine;

public class TowerMoveObject9 : MonoBehaviour {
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
	private Vector2 tile1position,tile2position,tile3position,tile4position,tile5position,tile6position,tile7position,
		tile8position,tile9position;
	private bool gover;
	public AudioClip tilesound;
	// Use this for initialization
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		gover = GameObject.FindWithTag ("MainCamera").GetComponent<TowerMoveObject1> ().gameover;
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		
		// The collider refresh runs before the raycast on the same frame, so the ray only meets
		// tiles next to tile1.
		if (tile1position == new Vector2 (1.68f, -1.68f)) {
			Tile9PositionCheck ();
		}
		check = Physics.Raycast (Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
		// If the ray hits nothing, the && chain stops before hit.collider is read.
		if (check && Input.GetMouseButtonUp(0) && tile1position == new Vector2 (1.68f, -1.68f) 
		    && hit.collider.gameObject.tag == "Puzzle" && !gover) {
			audio.PlayOneShot(tilesound);
			// temp2 holds the clicked tile's spot so tile1 can be sent there after the tile takes
			// tile1's place. For example, a tile at (1.68, 0) ends up at (1.68, -1.68) and tile1
			// ends up at (1.68, 0).
			temp2 = hit.collider.gameObject.transform.position;
			hit.collider.gameObject.transform.position = tile1position;
			tile1position = temp2;
			tile1.transform.position = tile1position;
			GameObject.FindWithTag ("MainCamera").GetComponent<TowerMovesCount> ().MoveCount ();
			
		}
	}
	
	/// <summary>
	/// For each tile, a match with either point enables its BoxCollider, and anything else disables
	/// it. tile1's collider is not changed.
	/// </summary>
	void Tile9PositionCheck(){
		
		if (tile2position == new Vector2 (1.68f, 0f) || tile2position == new Vector2 (0f, -1.68f)) {
			tile2.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		
		if (tile3position == new Vector2 (1.68f, 0f) || tile3position == new Vector2 (0f, -1.68f)) {
			tile3.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		
		if (tile4position == new Vector2 (1.68f, 0f) || tile4position == new Vector2 (0f, -1.68f)) {
			tile4.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile5position == new Vector2 (1.68f, 0f) || tile5position == new Vector2 (0f, -1.68f)) {
			tile5.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile6position == new Vector2 (1.68f, 0f) || tile6position == new Vector2 (0f, -1.68f)) {
			tile6.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile7position == new Vector2 (1.68f, 0f) || tile7position == new Vector2 (0f, -1.68f)) {
			tile7.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile8position == new Vector2 (1.68f, 0f) || tile8position == new Vector2 (0f, -1.68f)) {
			tile8.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile9position == new Vector2 (1.68f, 0f) || tile9position == new Vector2 (0f, -1.68f)) {
			tile9.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
	}
	
}
