/*
 * Handles clicks while tile1 is at (-1.68, 0), the middle cell of the column at x = -1.68, which
 * has three neighbours. Update first copies the nine tile positions and reads the game-over flag
 * from the MoveObject1 component on the MainCamera-tagged object. Then, if tile1 is on that cell,
 * Tile4PositionCheck enables colliders on the neighbouring tiles and disables them on the rest. A
 * raycast from the mouse follows, and on a left-button release over a Puzzle-tagged tile the
 * clicked tile and tile1 trade places. A sound plays and MovesCount.MoveCount is called.
 */
using UnityEngine;

public class MoveObject4 : MonoBehaviour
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
	/// Stores the clicked tile's position while the two positions are exchanged; it is not read
	/// anywhere else.
	/// </summary>
	public Vector2 temp4;
	/// <summary>
	/// Stored as Vector2, so only x and y take part in the grid tests below.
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
	/// Copied from MoveObject1 each frame; while true, no swap happens.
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
		
		// Vector2 == in Unity is approximate, so a tile a hair off (-1.68, 0) still counts. This
		// test runs before the raycast so the colliders match this frame's layout.
		if (tile1position == new Vector2 (-1.68f, 0)) {
			Tile4PositionCheck ();		
		}
		
		// Physics.Raycast hits enabled colliders only, which is why the collider step above limits
		// which tiles can be clicked.
		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
		// hit.collider is used only after check is true, thanks to && short-circuiting; gover is
		// tested last.
		if (check && Input.GetMouseButtonUp (0) && tile1position == new Vector2 (-1.68f, 0) && hit.collider.gameObject.tag == "Puzzle" && !gover) {
			audio.PlayOneShot (tilesound);
			temp4 = hit.collider.gameObject.transform.position;
			// Assigning the Vector2 back to transform.position sets z to 0.
			hit.collider.gameObject.transform.position = tile1position;
			// For example, clicking the tile at (0, 0) sends it to (-1.68, 0) and tile1 to (0, 0);
			// from the next frame on this script is idle until tile1 comes back.
			tile1position = temp4;
			tile1.transform.position = tile1position;
			GameObject.FindWithTag ("MainCamera").GetComponent <MovesCount> ().MoveCount ();
		}
	}
	
	/// <summary>
	/// Applies the same three-way test to each of tile2 through tile9: (-1.68, 1.68) and (-1.68,
	/// -1.68) are the cells above and below along y, and (0, 0) is the centre. A tile on any of
	/// these gets its BoxCollider enabled; every other tile gets it disabled, and tile1 is
	/// untouched.
	/// </summary>
	void Tile4PositionCheck ()
	{
		if (tile2position == new Vector2 (-1.68f, 1.68f) || tile2position == new Vector2 (-1.68f, -1.68f) || tile2position == new Vector2 (0, 0)) {
			tile2.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile2.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile3position == new Vector2 (-1.68f, 1.68f) || tile3position == new Vector2 (-1.68f, -1.68f) || tile3position == new Vector2 (0, 0)) {
			tile3.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile3.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile4position == new Vector2 (-1.68f, 1.68f) || tile4position == new Vector2 (-1.68f, -1.68f) || tile4position == new Vector2 (0, 0)) {
			tile4.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile4.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile5position == new Vector2 (-1.68f, 1.68f) || tile5position == new Vector2 (-1.68f, -1.68f) || tile5position == new Vector2 (0, 0)) {
			tile5.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile5.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile6position == new Vector2 (-1.68f, 1.68f) || tile6position == new Vector2 (-1.68f, -1.68f) || tile6position == new Vector2 (0, 0)) {
			tile6.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile6.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile7position == new Vector2 (-1.68f, 1.68f) || tile7position == new Vector2 (-1.68f, -1.68f) || tile7position == new Vector2 (0, 0)) {
			tile7.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile7.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile8position == new Vector2 (-1.68f, 1.68f) || tile8position == new Vector2 (-1.68f, -1.68f) || tile8position == new Vector2 (0, 0)) {
			tile8.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile8.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile9position == new Vector2 (-1.68f, 1.68f) || tile9position == new Vector2 (-1.68f, -1.68f) || tile9position == new Vector2 (0, 0)) {
			tile9.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile9.GetComponent <BoxCollider>().enabled = false;
		}
	}
}
