using UnityEngine;

//My tiles are flat sphere attached to a box collider
public class PyramidMoveObject7 : MonoBehaviour {
	/// <summary>
	/// One script exists per empty-slot position; each one acts only while tile1 sits at its own
	/// slot, so several can share a board without double-moving.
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
		// The game-over flag is read from the PyramidMoveObject1 component on the
		// MainCamera-tagged object each frame; that object must exist and carry that component, or
		// this throws.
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
		
		// tile1 is the empty space. This script handles only the slot at (-1.68, -1.68), the
		// bottom-left corner, on a grid with 1.68 spacing.
		if(tile1position == new Vector2(-1.68f,-1.68f)) {
			Tile7PositionCheck();
		}
		
		// The ray is cast every frame, but it only matters on the frame the left button is
		// released.
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit);
		
		// Colliders disabled by Tile7PositionCheck are not hit by the ray, so only neighbours of
		// the empty slot can match the "Puzzle" tag here.
		if (check && Input.GetMouseButtonUp(0) && (tile1position == new Vector2(-1.68f,-1.68f)) && (hit.collider.gameObject.tag == "Puzzle") && !gover) {
			
			audio.PlayOneShot(tilesound);
			
			// Swap: the clicked tile takes the empty slot and tile1 takes the clicked tile's old
			// spot. Example: clicking the tile at (0, -1.68) puts it at (-1.68, -1.68) and moves
			// tile1 to (0, -1.68).
			temp2 = hit.collider.gameObject.transform.position;
			hit.collider.gameObject.transform.position = tile1position;
			
			tile1position = temp2;
			
			tile1.transform.position = tile1position;
			
			//count valid moves
			GameObject.FindWithTag("MainCamera").GetComponent<PyramidMovesCount>().MoveCount();
		}
		
	}
	
	//This method checks for the position of the empty tile and enables/disables the box colliders of it's neighbouring tiles
	void Tile7PositionCheck() {
		
		// From the corner, only (-1.68, 0) above and (0, -1.68) to the right are adjacent; every
		// other tile's collider is turned off. Exact float equality holds only while positions are
		// set by copying, never by arithmetic.
		if(tile2position == new Vector2(-1.68f,0f) || tile2position == new Vector2(0f,-1.68f)) {
			tile2.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile3position == new Vector2(-1.68f,0f) || tile3position == new Vector2(0f,-1.68f)) {
			tile3.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile4position == new Vector2(-1.68f,0f) || tile4position == new Vector2(0f,-1.68f)) {
			tile4.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile5position == new Vector2(-1.68f,0f) || tile5position == new Vector2(0f,-1.68f)) {
			tile5.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile6position == new Vector2(-1.68f,0f) || tile6position == new Vector2(0f,-1.68f)) {
			tile6.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile7position == new Vector2(-1.68f,0f) || tile7position == new Vector2(0f,-1.68f)) {
			tile7.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile8position == new Vector2(-1.68f,0f) || tile8position == new Vector2(0f,-1.68f)) {
			tile8.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile9position == new Vector2(-1.68f,0f) || tile9position == new Vector2(0f,-1.68f)) {
			tile9.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
		
	}//end Tile7PositionCheck
	
}//end class
