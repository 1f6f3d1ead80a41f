/*
 * Moves a tile into the blank space whenever that blank (tile1) sits in the bottom-middle cell.
 * Each frame it reads the game-over flag from LibertyMoveObject1 on the main camera and copies all
 * nine tile positions. If the blank is here, it enables only the neighbouring tiles' colliders. A
 * mouse release over a "Puzzle" tile then swaps that tile with the blank, and LibertyMovesCount
 * counts the move. The tile transforms are shared with the sibling scripts for the other cells,
 * and each one acts only while the blank is in its own cell.
 */
using UnityEngine;

/// <summary>
/// Handles the bottom-middle cell (0, -1.68). Grid cells sit at -1.68, 0 and 1.68 on each axis,
/// and tile1 marks the empty space.
/// </summary>
public class LibertyMoveObject8 : MonoBehaviour {

	/// <summary>
	/// Filled by the raycast each frame and read only when check is true.
	/// </summary>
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

	/// <summary>
	/// Holds the clicked tile's position while it swaps places with the blank.
	/// </summary>
	public Vector2 temp8;
	
	/// <summary>
	/// Per-frame copies with z dropped, compared with Vector2's small tolerance so float grid
	/// values match.
	/// </summary>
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
	
		// Read again every frame, so moves stop as soon as LibertyMoveObject1 sets gameover.
		gover = GameObject.FindWithTag ("MainCamera").GetComponent<LibertyMoveObject1>().gameover;

		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;

		// Runs before the raycast, so colliders enabled here can take this frame's click. For
		// example, if the blank has just arrived from (0, 0), the tile now at (0, 0) becomes
		// clickable at once.
		if (tile1position == new Vector2(0.0f, -1.68f)) {
			
			Tile8PositionCheck ();
		}
		
		// Disabled colliders are not hit, so while the blank is here only its neighbours can be
		// struck.
		check = Physics.Raycast (Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
		
		// The "Puzzle" tag keeps clicks on Pause and the other buttons from moving the blank.
		if (check && Input.GetMouseButtonUp (0) && tile1position == new Vector2(0.0f, -1.68f) && hit.collider.gameObject.tag == "Puzzle" && !gover) {
			
			audio.PlayOneShot(tilesound);
			temp8 = hit.collider.gameObject.transform.position;
			// Both objects end at z = 0 because the Vector2 converts with z of zero. Example: tile
			// (0, 0) and space (0, -1.68) become tile (0, -1.68) and space (0, 0).
			hit.collider.gameObject.transform.position = tile1position;
			tile1position = temp8;
			tile1.transform.position = tile1position;
			
			// Adds one move for each swap.
			GameObject.FindWithTag ("MainCamera").GetComponent<LibertyMovesCount>().MoveCount();
		}
	}
	/// <summary>
	/// Only the cells to the left and right and the centre above touch this cell. All other
	/// colliders are disabled, so tiles enabled while the space sat elsewhere stop being clickable.
	/// </summary>
	void Tile8PositionCheck(){
		
		// For example, tile2 at (1.68, -1.68) is enabled, while tile2 at (1.68, 0) is disabled
		// because it only touches diagonally.
		if (tile2position == new Vector2 (-1.68f, -1.68f) || tile2position == new Vector2 (1.68f, -1.68f) || tile2position == new Vector2 (0.0f, 0.0f)) {
			tile2.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		
		if (tile3position == new Vector2 (-1.68f, -1.68f) || tile3position == new Vector2 (1.68f, -1.68f) || tile3position == new Vector2 (0.0f, 0.0f)) {
			tile3.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		
		if (tile4position == new Vector2 (-1.68f, -1.68f) || tile4position == new Vector2 (1.68f, -1.68f) || tile4position == new Vector2 (0.0f, 0.0f)) {
			tile4.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		
		if (tile5position == new Vector2 (-1.68f, -1.68f) || tile5position == new Vector2 (1.68f, -1.68f) || tile5position == new Vector2 (0.0f, 0.0f)) {
			tile5.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		
		if (tile6position == new Vector2 (-1.68f, -1.68f) || tile6position == new Vector2 (1.68f, -1.68f) || tile6position == new Vector2 (0.0f, 0.0f)) {
			tile6.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		
		if (tile7position == new Vector2 (-1.68f, -1.68f) || tile7position == new Vector2 (1.68f, -1.68f) || tile7position == new Vector2 (0.0f, 0.0f)) {
			tile7.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		
		if (tile8position == new Vector2 (-1.68f, -1.68f) || tile8position == new Vector2 (1.68f, -1.68f) || tile8position == new Vector2 (0.0f, 0.0f)) {
			tile8.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		
		if (tile9position == new Vector2 (-1.68f, -1.68f) || tile9position == new Vector2 (1.68f, -1.68f) || tile9position == new Vector2 (0.0f, 0.0f)) {
			tile9.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
		
		
	}
}
