/*
 * Handles clicks in a 3x3 sliding-tile puzzle for one case: when tile1, the piece that trades
 * places with whatever is clicked, sits at the cell (1.68, 1.68). Each frame it caches all nine
 * tile positions. While tile1 is at that cell, it enables BoxColliders only on tiles at the two
 * cells sharing an edge with it. A left-button release over a "Puzzle"-tagged collider then swaps
 * that tile with tile1, plays a sound and calls ChinaMovesCount.MoveCount, unless the game-over
 * flag read from ChinaMoveObject1 on the main camera is set.
 */
using UnityEngine;

public class ChinaMoveObject3: MonoBehaviour {

	/// <summary>
	/// Filled by the raycast each frame; it is only read after check confirms a hit.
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
	/// Holds the clicked tile's position during a swap; as a Vector2 it carries no z, so both
	/// swapped tiles end up at z = 0.
	/// </summary>
	public Vector2 temp3;
	private Vector2 tile1position;
	private Vector2 tile2position;
	private Vector2 tile3position;
	private Vector2 tile4position;
	private Vector2 tile5position;
	private Vector2 tile6position;
	private Vector2 tile7position;
	private Vector2 tile8position;
	private Vector2 tile9position;
	/// <summary>
	/// Refreshed at the start of every Update from ChinaMoveObject1.gameover; while true, clicks
	/// are ignored.
	/// </summary>
	private bool gover;
	public AudioClip tilesound;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	private void Update () {
		// Looked up by tag every frame, so a main camera without ChinaMoveObject1 throws here
		// before any tile work happens.
		gover=GameObject.FindWithTag ("MainCamera").GetComponent<ChinaMoveObject1>().gameover;
		// The Vector3 to Vector2 conversion keeps only x and y, so every position test below
		// compares in that plane.
		tile1position=tile1.transform.position;
		tile2position=tile2.transform.position;
		tile3position=tile3.transform.position;
		tile4position=tile4.transform.position;
		tile5position=tile5.transform.position;
		tile6position=tile6.transform.position;
		tile7position=tile7.transform.position;
		tile8position=tile8.transform.position;
		tile9position=tile9.transform.position;
		// Colliders are reconfigured only while tile1 is on this script's cell; otherwise this
		// script leaves them untouched.
		if (tile1position==new Vector2(1.68f,1.68f)) {
			Tile3PositionCheck ();
		}
		check=Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
		// check is tested before hit.collider is read, so a miss never reaches the tag test; the
		// tile1 cell test is repeated so a click swaps only while tile1 is here.
		if (check && Input.GetMouseButtonUp (0) && tile1position==new Vector2(1.68f,1.68f) &&hit.collider.gameObject.tag=="Puzzle" && !gover) {
			audio.PlayOneShot(tilesound);
			// Example: clicking the tile at (0, 1.68) moves it to (1.68, 1.68), and tile1 moves to
			// (0, 1.68).
			temp3=hit.collider.gameObject.transform.position;
			hit.collider.gameObject.transform.position=tile1position;
			tile1position=temp3;
			tile1.transform.position=tile1position;
			// Reached once per completed swap; a click failing any condition above is not counted.
			GameObject.FindWithTag ("MainCamera").GetComponent<ChinaMovesCount>().MoveCount();
			
		}
	}
	/// <summary>
	/// Enables a tile's collider at (0, 1.68) or (1.68, 0), the neighbours of the top-right corner,
	/// and disables it anywhere else; tile1's own collider is not touched.
	/// </summary>
	private void Tile3PositionCheck() {
		if (tile2position==new Vector2(0f,1.68f)||tile2position==new Vector2 (1.68f, 0f)) {
			tile2.GetComponent<BoxCollider>().enabled=true;
		}else {
			tile2.GetComponent<BoxCollider>().enabled=false;
		}
		if (tile3position==new Vector2(0f,1.68f)||tile3position==new Vector2 (1.68f, 0f)) {
			tile3.GetComponent<BoxCollider>().enabled=true;
		}else {
			tile3.GetComponent<BoxCollider>().enabled=false;
		}
		if (tile4position==new Vector2(0f,1.68f)||tile4position==new Vector2 (1.68f, 0f)) {
			tile4.GetComponent<BoxCollider>().enabled=true;
		}else {
			tile4.GetComponent<BoxCollider>().enabled=false;
		}
		if (tile5position==new Vector2(0f,1.68f)||tile5position==new Vector2 (1.68f, 0f)) {
			tile5.GetComponent<BoxCollider>().enabled=true;
		}else {
			tile5.GetComponent<BoxCollider>().enabled=false;
		}
		if (tile6position==new Vector2(0f,1.68f)||tile6position==new Vector2 (1.68f, 0f)) {
			tile6.GetComponent<BoxCollider>().enabled=true;
		}else {
			tile6.GetComponent<BoxCollider>().enabled=false;
		}
		if (tile7position==new Vector2(0f,1.68f)||tile7position==new Vector2 (1.68f, 0f)) {
			tile7.GetComponent<BoxCollider>().enabled=true;
		}else {
			tile7.GetComponent<BoxCollider>().enabled=false;
		}
		if (tile8position==new Vector2(0f,1.68f)||tile8position==new Vector2 (1.68f, 0f)) {
			tile8.GetComponent<BoxCollider>().enabled=true;
		}else {
			tile8.GetComponent<BoxCollider>().enabled=false;
		}
		if (tile9position==new Vector2(0f,1.68f)||tile9position==new Vector2 (1.68f, 0f)) {
			tile9.GetComponent<BoxCollider>().enabled=true;
		}else {
			tile9.GetComponent<BoxCollider>().enabled=false;
		}
	}
}
