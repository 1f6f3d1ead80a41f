using UnityEngine;

//My tiles are flat sphere attached to a box collider
public class PyramidMoveObject9 : MonoBehaviour {
	/// <summary>
	/// Same scheme as PyramidMoveObject7, for the empty slot at the bottom-right (1.68, -1.68).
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
		// Needs the PyramidMoveObject1 component on the MainCamera-tagged object; no move happens
		// once its gameover is true.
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
		
		// Active only while tile1, the empty space, is at (1.68, -1.68), the bottom-right corner.
		if(tile1position == new Vector2(1.68f, -1.68f)) {
			Tile9PositionCheck();
		}
		
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit);
		
		// The move counter runs only after all five conditions pass, so clicks on disabled or
		// untagged objects are not counted.
		if (check && Input.GetMouseButtonUp(0) && (tile1position == new Vector2(1.68f, -1.68f)) && (hit.collider.gameObject.tag == "Puzzle") && !gover) {
			
			audio.PlayOneShot(tilesound);
			
			// Exchange positions with tile1. Example: clicking the tile at (1.68, 0) moves it to
			// (1.68, -1.68) and tile1 to (1.68, 0).
			temp2 = hit.collider.gameObject.transform.position;
			hit.collider.gameObject.transform.position = tile1position;
			
			tile1position = temp2;
			
			tile1.transform.position = tile1position;
			
			//count valid moves
			GameObject.FindWithTag("MainCamera").GetComponent<PyramidMovesCount>().MoveCount();
		}
		
	}
	
	//This method checks for the position of the empty tile and enables/disables the box colliders of it's neighbouring tiles
	void Tile9PositionCheck() {
		
		// A corner has two neighbours: above (1.68, 0) and left (0, -1.68); all other colliders
		// are disabled so they cannot be clicked.
		if(tile2position == new Vector2(1.68f,0f) || tile2position == new Vector2(0f,-1.68f)) {
			tile2.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile3position == new Vector2(1.68f,0f) || tile3position == new Vector2(0f,-1.68f)) {
			tile3.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile4position == new Vector2(1.68f,0f) || tile4position == new Vector2(0f,-1.68f)) {
			tile4.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile5position == new Vector2(1.68f,0f) || tile5position == new Vector2(0f,-1.68f)) {
			tile5.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile6position == new Vector2(1.68f,0f) || tile6position == new Vector2(0f,-1.68f)) {
			tile6.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile7position == new Vector2(1.68f,0f) || tile7position == new Vector2(0f,-1.68f)) {
			tile7.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile8position == new Vector2(1.68f,0f) || tile8position == new Vector2(0f,-1.68f)) {
			tile8.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile9position == new Vector2(1.68f,0f) || tile9position == new Vector2(0f,-1.68f)) {
			tile9.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
		
	}//end Tile9PositionCheck
	
}//end class
