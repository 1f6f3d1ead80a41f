/*
 * Drives the swap when tile1 is at (0, 0), the centre of the 3x3 grid and the only cell with four
 * neighbours. On every frame Update copies the nine tile positions and fetches the game-over flag
 * from the MoveObject1 component on the MainCamera-tagged object. If tile1 is in the centre,
 * Tile5PositionCheck leaves colliders on exactly the tiles one 1.68-unit step away. Only those
 * tiles can then be struck by the mouse raycast. A left-button release over a Puzzle-tagged tile
 * swaps it with tile1, plays tilesound and reports the move through MovesCount.MoveCount.
 */
using UnityEngine;

public class MoveObject5 : MonoBehaviour
{
	RaycastHit hit;
	bool check ;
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
	/// Holds the clicked tile's old position so it can be handed to tile1 after that tile is moved.
	/// </summary>
	public Vector2 temp4;
	/// <summary>
	/// Rewritten from the transforms at the start of each Update, so values never carry over from
	/// an earlier frame.
	/// </summary>
	Vector2 tile1position;
	Vector2 tile2position;
	Vector2 tile3position;
	Vector2 tile4position;
	Vector2 tile5position;
	Vector2 tile6position;
	Vector2 tile7position;
	Vector2 tile8position;
	Vector2 tile9position;
	/// <summary>
	/// Read from MoveObject1 each frame; a true value blocks the swap below.
	/// </summary>
	bool gover;

	public AudioClip tilesound;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		gover = GameObject.FindWithTag ("MainCamera").GetComponent <MoveObject1> ().gameover;
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		
		// Unity's Vector2 == uses a small tolerance, so exact float equality is not needed. The
		// collider refresh must come before the raycast, or the ray could still hit last frame's
		// neighbours.
		if (tile1position == new Vector2 (0, 0)) {
			Tile5PositionCheck ();		
		}
		
		// Only tiles with an enabled collider can be hit, so the ray finds either a neighbour or a
		// non-tile object.
		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
		// The tag test keeps non-tile objects from being swapped, and && guarantees hit is not
		// inspected when nothing was hit.
		if (check && Input.GetMouseButtonUp (0) && tile1position == new Vector2 (0, 0) && hit.collider.gameObject.tag == "Puzzle" && !gover) {
			audio.PlayOneShot (tilesound);
			temp4 = hit.collider.gameObject.transform.position;
			// Writing the Vector2 into transform.position sets z to 0.
			hit.collider.gameObject.transform.position = tile1position;
			// For example, clicking the tile at (1.68, 0) moves it to (0, 0) and tile1 to (1.68,
			// 0); on the next frame this script's centre test fails, so it does nothing more.
			tile1position = temp4;
			tile1.transform.position = tile1position;
			GameObject.FindWithTag ("MainCamera").GetComponent <MovesCount> ().MoveCount ();
		}
	}
	
	/// <summary>
	/// Enables the BoxCollider of each of tile2 through tile9 that sits at (0, 1.68), (0, -1.68),
	/// (-1.68, 0) or (1.68, 0), the four cells one step from the centre along x or y. All others
	/// are disabled, so diagonal and far tiles cannot be clicked. tile1 is not checked.
	/// </summary>
	void Tile5PositionCheck ()
	{
		if (tile2position == new Vector2 (0, 1.68f) || tile2position == new Vector2 (0, -1.68f) || tile2position == new Vector2 (-1.68f, 0) || tile2position == new Vector2 (1.68f, 0)) {
			tile2.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile2.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile3position == new Vector2 (0, 1.68f) || tile3position == new Vector2 (0, -1.68f) || tile3position == new Vector2 (-1.68f, 0) || tile3position == new Vector2 (1.68f, 0)) {
			tile3.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile3.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile4position == new Vector2 (0, 1.68f) || tile4position == new Vector2 (0, -1.68f) || tile4position == new Vector2 (-1.68f, 0) || tile4position == new Vector2 (1.68f, 0)) {
			tile4.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile4.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile5position == new Vector2 (0, 1.68f) || tile5position == new Vector2 (0, -1.68f) || tile5position == new Vector2 (-1.68f, 0) || tile5position == new Vector2 (1.68f, 0)) {
			tile5.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile5.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile6position == new Vector2 (0, 1.68f) || tile6position == new Vector2 (0, -1.68f) || tile6position == new Vector2 (-1.68f, 0) || tile6position == new Vector2 (1.68f, 0)) {
			tile6.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile6.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile7position == new Vector2 (0, 1.68f) || tile7position == new Vector2 (0, -1.68f) || tile7position == new Vector2 (-1.68f, 0) || tile7position == new Vector2 (1.68f, 0)) {
			tile7.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile7.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile8position == new Vector2 (0, 1.68f) || tile8position == new Vector2 (0, -1.68f) || tile8position == new Vector2 (-1.68f, 0) || tile8position == new Vector2 (1.68f, 0)) {
			tile8.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile8.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile9position == new Vector2 (0, 1.68f) || tile9position == new Vector2 (0, -1.68f) || tile9position == new Vector2 (-1.68f, 0) || tile9position == new Vector2 (1.68f, 0)) {
			tile9.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile9.GetComponent <BoxCollider>().enabled = false;
		}
	}
}
