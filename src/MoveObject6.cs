/*
 * Handles the swap while tile1 is at (1.68, 0), the middle cell of the column at x = 1.68, which
 * has three neighbours. Each frame Update snapshots all nine positions and the game-over flag held
 * by MoveObject1 on the MainCamera-tagged object. When tile1 is on that cell, Tile6PositionCheck
 * narrows the clickable tiles to its neighbours by toggling their BoxColliders. A left-button
 * release that the mouse raycast lands on a Puzzle-tagged tile then exchanges the positions of
 * that tile and tile1. A sound plays and the move is counted through MovesCount.
 */
using UnityEngine;

public class MoveObject6 : MonoBehaviour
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
	/// Holds the clicked tile's position during the exchange; it is public, so it shows in the
	/// Inspector.
	/// </summary>
	public Vector2 temp2;
	/// <summary>
	/// Copies of the transforms' x and y, refreshed each frame before any test runs.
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
	/// Taken from MoveObject1 every frame; when true, clicks have no effect.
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
		
		// Unity's Vector2 == is approximate, so tiny float error still matches. Placing the
		// collider step first means the raycast below sees only this frame's neighbours.
		if (tile1position == new Vector2 (1.68f, 0)) {
			Tile6PositionCheck ();		
		}
		
		// The raycast result is reused in the condition below; hit is valid only when check is
		// true.
		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
		// && short-circuits, so hit.collider is never read after a miss.
		if (check && Input.GetMouseButtonUp (0) && tile1position == new Vector2 (1.68f, 0) && hit.collider.gameObject.tag == "Puzzle" && !gover) {
			audio.PlayOneShot (tilesound);
			temp2 = hit.collider.gameObject.transform.position;
			// Assigning the Vector2 to transform.position sets z to 0.
			hit.collider.gameObject.transform.position = tile1position;
			// For example, clicking the tile at (1.68, 1.68) brings it to (1.68, 0) and sends
			// tile1 to (1.68, 1.68); from the next frame on this script's test fails until tile1
			// returns.
			tile1position = temp2;
			tile1.transform.position = tile1position;
			GameObject.FindWithTag ("MainCamera").GetComponent <MovesCount> ().MoveCount ();
		}
	}
	
	/// <summary>
	/// Checks tile2 through tile9 against (1.68, -1.68) and (1.68, 1.68), the cells above and below
	/// along y, and (0, 0), the centre. Matching tiles get their BoxCollider enabled and all others
	/// are disabled, leaving tile1 as it is.
	/// </summary>
	void Tile6PositionCheck ()
	{
		if (tile2position == new Vector2 (1.68f, -1.68f) || tile2position == new Vector2 (1.68f, 1.68f) || tile2position == new Vector2 (0, 0)) {
			tile2.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile2.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile3position == new Vector2 (1.68f, -1.68f) || tile3position == new Vector2 (1.68f, 1.68f) || tile3position == new Vector2 (0, 0)) {
			tile3.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile3.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile4position == new Vector2 (1.68f, -1.68f) || tile4position == new Vector2 (1.68f, 1.68f) || tile4position == new Vector2 (0, 0)) {
			tile4.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile4.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile5position == new Vector2 (1.68f, -1.68f) || tile5position == new Vector2 (1.68f, 1.68f) || tile5position == new Vector2 (0, 0)) {
			tile5.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile5.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile6position == new Vector2 (1.68f, -1.68f) || tile6position == new Vector2 (1.68f, 1.68f) || tile6position == new Vector2 (0, 0)) {
			tile6.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile6.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile7position == new Vector2 (1.68f, -1.68f) || tile7position == new Vector2 (1.68f, 1.68f) || tile7position == new Vector2 (0, 0)) {
			tile7.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile7.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile8position == new Vector2 (1.68f, -1.68f) || tile8position == new Vector2 (1.68f, 1.68f) || tile8position == new Vector2 (0, 0)) {
			tile8.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile8.GetComponent <BoxCollider>().enabled = false;
		}
		
		if (tile9position == new Vector2 (1.68f, -1.68f) || tile9position == new Vector2 (1.68f, 1.68f) || tile9position == new Vector2 (0, 0)) {
			tile9.GetComponent <BoxCollider>().enabled = true;
		}
		else {
			tile9.GetComponent <BoxCollider>().enabled = false;
		}
	}
}
