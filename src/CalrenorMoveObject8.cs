/*
 * While tile1 is at (0, -1.68), Update works out which of tiles 2 to 9 can be clicked and, on a
 * left-button release over one of them, trades places with it. Collider states are only rewritten
 * while tile1 is on this square; otherwise this script leaves them as they are.
 */
using UnityEngine;

/// <summary>
/// Same swap logic as CalrenorMoveObject7, for the bottom-middle square (0, -1.68).
/// </summary>
public class CalrenorMoveObject8 : MonoBehaviour {
	RaycastHit hit;  
	bool check;
	/// <summary>
	/// tile1 is the piece that moves into a clicked square; tile2 to tile9 are the pieces whose
	/// BoxColliders get switched and which may be clicked.
	/// </summary>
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
		// A click after gameover is set on CalrenorMoveObject1 is ignored.
		gover = GameObject.FindWithTag ("MainCamera").GetComponent<CalrenorMoveObject1> ().gameover;
		
		// Only x and y are kept, so when tile1 is written back below it gets z = 0 from the
		// Vector2-to-Vector3 conversion.
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		if (tile1position == new Vector2 (0f, -1.68f))
		{
			Tile8PositionCheck ();
		}
		
		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
		// tile1position still holds the pre-swap value here, so this script acts on a click only
		// while tile1 is on this square. Mouse-up is true for a single frame only.
		if (check && Input.GetMouseButtonUp (0) && tile1position == new Vector2 (0f, -1.68f) && hit.collider.gameObject.tag == "Puzzle" && !gover) {
			// audio is the AudioSource on this GameObject; PlayOneShot lets a new click's sound
			// overlap one that is still playing.
			audio.PlayOneShot (tilesound);
			temp2 = hit.collider.gameObject.transform.position;
			// Example: clicking the tile at (0, 0) puts it at (0, -1.68) and tile1 at (0, 0).
			hit.collider.gameObject.transform.position = tile1position;
			tile1position = temp2;
			tile1.transform.position = tile1position;
			// MoveCount only adds one to the counter that CalrenorMovesCount displays; the
			// MainCamera-tagged object must carry that component.
			GameObject.FindWithTag("MainCamera").GetComponent<CalrenorMovesCount>().MoveCount();
		}
	}
	/// <summary>
	/// The bottom-middle square has three neighbours: left (-1.68, -1.68), right (1.68, -1.68) and
	/// above (0, 0). A tile on none of them is switched off, including one left enabled from
	/// tile1's previous square.
	/// </summary>
	void Tile8PositionCheck(){
		if(tile2position == new Vector2(-1.68f,-1.68f) || tile2position == new Vector2(1.68f,-1.68f) || tile2position == new Vector2(0f,0f)){
			tile2.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile3position == new Vector2(-1.68f,-1.68f) || tile3position == new Vector2(1.68f,-1.68f) || tile3position == new Vector2(0f,0f)){
			tile3.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile4position == new Vector2(-1.68f,-1.68f) || tile4position == new Vector2(1.68f,-1.68f) || tile4position == new Vector2(0f,0f)){
			tile4.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile5position == new Vector2(-1.68f,-1.68f) || tile5position == new Vector2(1.68f,-1.68f) || tile5position == new Vector2(0f,0f)){
			tile5.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile6position == new Vector2(-1.68f,-1.68f) || tile6position == new Vector2(1.68f,-1.68f) || tile6position == new Vector2(0f,0f)){
			tile6.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile7position == new Vector2(-1.68f,-1.68f) || tile7position == new Vector2(1.68f,-1.68f) || tile7position == new Vector2(0f,0f)){
			tile7.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile8position == new Vector2(-1.68f,-1.68f) || tile8position == new Vector2(1.68f,-1.68f) || tile8position == new Vector2(0f,0f)){
			tile8.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile9position == new Vector2(-1.68f,-1.68f) || tile9position == new Vector2(1.68f,-1.68f) || tile9position == new Vector2(0f,0f)){
			tile9.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile9.GetComponent<BoxCollider>().enabled = false;	
		}
	}
}
