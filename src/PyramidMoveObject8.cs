using UnityEngine;

//My tiles are flat sphere attached to a box collider
public class PyramidMoveObject8 : MonoBehaviour {
	/// <summary>
	/// Same scheme as PyramidMoveObject7, for the empty slot at the bottom-middle (0, -1.68).
	/// </summary>
	private RaycastHit hit; 
	private bool check = false;
	
	//get the child objects 7 + 2 for neighbours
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
	
	//sound
	public AudioClip tilesound;

	// Use this for initialization
	void Start () {
			

	
	}
	
	// Update is called once per frame
	//The update method will run through the positions of the tiles, check the empty tile position and the neighbour to know if a tile may be moved,
	//bool check for a touch/mousee input, a valid empty tile spot, tags the object hit and checks if the puzzle is already complete
	void Update () {
		// Requires a MainCamera-tagged object carrying PyramidMoveObject1; the lookup runs every
		// frame.
		gover = GameObject.FindWithTag("MainCamera").GetComponent<PyramidMoveObject1>().gameover;
		
		//positions
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		
		// Acts only when tile1, the empty space, is at (0, -1.68); otherwise another script owns
		// the move and this one leaves every collider alone.
		if(tile1position == new Vector2(0f, -1.68f)) {
			Tile8PositionCheck();
		}
		
		// The raycast result is used only together with a left-button release in the same frame.
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit);
		
		// Only colliders left enabled by Tile8PositionCheck can be hit, so a click elsewhere on
		// the board does nothing here.
		if (check && Input.GetMouseButtonUp(0) && (tile1position == new Vector2(0f, -1.68f)) && (hit.collider.gameObject.tag == "Puzzle") && !gover) {
			
			audio.PlayOneShot(tilesound);
			
			// The clicked tile and tile1 trade positions; after this frame tile1 is at a new slot,
			// so a different script takes over next frame.
			temp2 = hit.collider.gameObject.transform.position;
			hit.collider.gameObject.transform.position = tile1position;
			
			tile1position = temp2;
			
			tile1.transform.position = tile1position;
			
			//count valid moves
			GameObject.FindWithTag("MainCamera").GetComponent<PyramidMovesCount>().MoveCount();
		}
		
	}
	
	//This method checks for the position of the empty tile and enables/disables the box colliders of it's neighbouring tiles
	void Tile8PositionCheck() {
		
		// The bottom-middle slot has three neighbours: left (-1.68, -1.68), right (1.68, -1.68)
		// and above at the centre (0, 0). A tile counts only on exact match of all three
		// coordinates.
		if(tile2position == new Vector2(-1.68f,-1.68f) || tile2position == new Vector2(1.68f,-1.68f) || tile2position == new Vector2(0f,0f)) {
			tile2.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile3position == new Vector2(-1.68f,-1.68f) || tile3position == new Vector2(1.68f,-1.68f) || tile3position == new Vector2(0f,0f)) {
			tile3.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile4position == new Vector2(-1.68f,-1.68f) || tile4position == new Vector2(1.68f,-1.68f) || tile4position == new Vector2(0f,0f)) {
			tile4.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile5position == new Vector2(-1.68f,-1.68f) || tile5position == new Vector2(1.68f,-1.68f) || tile5position == new Vector2(0f,0f)) {
			tile5.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile6position == new Vector2(-1.68f,-1.68f) || tile6position == new Vector2(1.68f,-1.68f) || tile6position == new Vector2(0f,0f)) {
			tile6.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile7position == new Vector2(-1.68f,-1.68f) || tile7position == new Vector2(1.68f,-1.68f) || tile7position == new Vector2(0f,0f)) {
			tile7.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile8position == new Vector2(-1.68f,-1.68f) || tile8position == new Vector2(1.68f,-1.68f) || tile8position == new Vector2(0f,0f)) {
			tile8.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile9position == new Vector2(-1.68f,-1.68f) || tile9position == new Vector2(1.68f,-1.68f) || tile9position == new Vector2(0f,0f)) {
			tile9.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
		
	}//end Tile8PositionCheck
	
}//end class
