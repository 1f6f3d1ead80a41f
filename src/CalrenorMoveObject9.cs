/*
 * Handles clicks while tile1 is on (1.68, -1.68). Each frame it caches the nine positions and
 * enables colliders only for the tiles beside that square. On a left-button release over a
 * "Puzzle"-tagged tile, it swaps that tile with tile1, plays tilesound and counts the move.
 */
using UnityEngine;

/// <summary>
/// Same swap logic as CalrenorMoveObject7, for the bottom-right square (1.68, -1.68).
/// </summary>
public class CalrenorMoveObject9 : MonoBehaviour {
	RaycastHit hit;  
	bool check;
	public  GameObject tile1,tile2,tile3,tile4,tile5,tile6,tile7,tile8,tile9;
	public Vector2 temp2;
	Vector2 tile1position, tile2position, tile3position, tile4position, tile5position, tile6position, tile7position, tile8position, tile9position;
	bool gover;
	public AudioClip tilesound;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// This is re-read every frame from CalrenorMoveObject1 on the MainCamera-tagged object, so
		// a gameover set there blocks swaps from the next Update on.
		gover = GameObject.FindWithTag ("MainCamera").GetComponent<CalrenorMoveObject1> ().gameover;
		
		// The Vector2 copies drop z; the comparisons below use Unity's approximate equality, not
		// exact float matching.
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		// This is false whenever tile1 is on another square, and in that case neither the collider
		// update nor the swap happens here.
		if (tile1position == new Vector2 (1.68f, -1.68f))
		{
			Tile9PositionCheck ();
		}
		
		// The ray runs from the camera through the cursor; only enabled colliders can come back in
		// hit.
		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
		if (check && Input.GetMouseButtonUp (0) && tile1position == new Vector2 (1.68f, -1.68f) && hit.collider.gameObject.tag == "Puzzle" && !gover) {
			audio.PlayOneShot (tilesound);
			// The old position is stored before the clicked tile moves, so that tile1 can take it.
			// Example: clicking the tile at (1.68, 0) moves it down to (1.68, -1.68) and tile1 up
			// to (1.68, 0).
			temp2 = hit.collider.gameObject.transform.position;
			hit.collider.gameObject.transform.position = tile1position;
			tile1position = temp2;
			tile1.transform.position = tile1position;
			GameObject.FindWithTag("MainCamera").GetComponent<CalrenorMovesCount>().MoveCount();
		}
	}
	void Tile9PositionCheck(){
		// This corner's neighbours are above, (1.68, 0), and left, (0, -1.68); all other tiles get
		// their colliders disabled.
		if(tile2position == new Vector2(1.68f,0f) || tile2position == new Vector2(0f,-1.68f)){
			tile2.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile3position == new Vector2(1.68f,0f) || tile3position == new Vector2(0f,-1.68f)){
			tile3.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile4position == new Vector2(1.68f,0f) || tile4position == new Vector2(0f,-1.68f)){
			tile4.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile5position == new Vector2(1.68f,0f) || tile5position == new Vector2(0f,-1.68f)){
			tile5.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile6position == new Vector2(1.68f,0f) || tile6position == new Vector2(0f,-1.68f)){
			tile6.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile7position == new Vector2(1.68f,0f) || tile7position == new Vector2(0f,-1.68f)){
			tile7.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile8position == new Vector2(1.68f,0f) || tile8position == new Vector2(0f,-1.68f)){
			tile8.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile9position == new Vector2(1.68f,0f) || tile9position == new Vector2(0f,-1.68f)){
			tile9.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile9.GetComponent<BoxCollider>().enabled = false;	
		}
	}
}
