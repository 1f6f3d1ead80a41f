/*
 * Handles clicks while tile1 sits on the bottom-left square (-1.68, -1.68). Each frame Update
 * copies all nine tile positions, Tile7PositionCheck enables colliders only for the tiles on the
 * two squares beside it, and a left-button release over a "Puzzle"-tagged tile then swaps that
 * tile with tile1, plays tilesound and adds one move through CalrenorMovesCount.
 */
using UnityEngine;

public class CalrenorMoveObject7 : MonoBehaviour {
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
		// Read every frame from the CalrenorMoveObject1 on the MainCamera-tagged object, so a click
		// after gameover is set does nothing.
		gover = GameObject.FindWithTag ("MainCamera").GetComponent<CalrenorMoveObject1> ().gameover;

		// These are cached as Vector2, so z is dropped. The == tests below use Unity's approximate
		// vector equality, which absorbs small float error in the ±1.68 grid values.
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		if (tile1position == new Vector2 (-1.68f, -1.68f))
		{
			// This runs before the raycast in the same frame, so the collider states already match
			// the current layout when the click is tested.
			Tile7PositionCheck ();
		}

		// The ray does not hit disabled colliders, so a tile that is not beside tile1 cannot be
		// chosen.
		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
		if (check && Input.GetMouseButtonUp (0) && tile1position == new Vector2 (-1.68f, -1.68f) && hit.collider.gameObject.tag == "Puzzle" && !gover) {
			audio.PlayOneShot (tilesound);
			// The clicked tile's old position is kept first so that both objects can trade
			// squares. Example: clicking the tile at (0, -1.68) moves it to (-1.68, -1.68) and
			// tile1 to (0, -1.68), where CalrenorMoveObject8's test then matches instead of this
			// one.
			temp2 = hit.collider.gameObject.transform.position;
			hit.collider.gameObject.transform.position = tile1position;
			tile1position = temp2;
			tile1.transform.position = tile1position;
			GameObject.FindWithTag("MainCamera").GetComponent<CalrenorMovesCount>().MoveCount();
		}
	}
	void Tile7PositionCheck(){
		// The neighbours of (-1.68, -1.68) are the square above, (-1.68, 0), and the square to the
		// right, (0, -1.68); every other tile is switched off.
		if(tile2position == new Vector2(-1.68f,0f) || tile2position == new Vector2(0f,-1.68f)){
			tile2.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile3position == new Vector2(-1.68f,0f) || tile3position == new Vector2(0f,-1.68f)){
			tile3.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile4position == new Vector2(-1.68f,0f) || tile4position == new Vector2(0f,-1.68f)){
			tile4.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile5position == new Vector2(-1.68f,0f) || tile5position == new Vector2(0f,-1.68f)){
			tile5.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile6position == new Vector2(-1.68f,0f) || tile6position == new Vector2(0f,-1.68f)){
			tile6.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile7position == new Vector2(-1.68f,0f) || tile7position == new Vector2(0f,-1.68f)){
			tile7.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile8position == new Vector2(-1.68f,0f) || tile8position == new Vector2(0f,-1.68f)){
			tile8.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile9position == new Vector2(-1.68f,0f) || tile9position == new Vector2(0f,-1.68f)){
			tile9.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile9.GetComponent<BoxCollider>().enabled = false;	
		}
	}
}
