/*
 * Lets the player swap a clicked tile with tile1 on a 3x3 grid whose cells sit at -1.68, 0 and
 * 1.68 on each axis, but only while tile1 occupies the top-right cell (1.68, 1.68). Each frame
 * Update snapshots all nine tile positions, and Tile3PositionCheck then turns on the BoxCollider
 * of each of tiles 2 to 9 that sits next to that cell and turns off the rest. Since
 * Physics.Raycast skips disabled colliders, only those tiles can then be hit. A release over a
 * "Puzzle"-tagged hit swaps the two positions, plays tilesound and reports the move to
 * LibertyMovesCount.
 */
using UnityEngine;

public class LibertyMoveObject3 : MonoBehaviour {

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
	/// Holds the clicked tile's old position during the swap; being public, it also shows in the
	/// Inspector.
	/// </summary>
	public Vector2 temp3;
	
	/// <summary>
	/// Per-frame x and y snapshots; converting from the transform's Vector3 drops z.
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

	/// <summary>
	/// Copied each frame from LibertyMoveObject1.gameover on the MainCamera-tagged object; while
	/// true, no swap happens.
	/// </summary>
	private bool gover;

	public AudioClip tilesound;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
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

		// Colliders are refreshed before the raycast below, so this frame's click already sees the
		// current set of neighbours; while tile1 is in any other cell, this script leaves every
		// collider as it was last set.
		if (tile1position == new Vector2(1.68f, 1.68f)) {

						Tile3PositionCheck ();
				}

		check = Physics.Raycast (Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
		
		// GetMouseButtonUp is true only on the release frame, so one click makes at most one swap.
		// Example: with tile1 at (1.68, 1.68) and the tile at (0, 1.68) clicked, that tile moves
		// to (1.68, 1.68) and tile1 to (0, 1.68), and this test fails from then on until tile1
		// comes back.
		if (check && Input.GetMouseButtonUp (0) && tile1position == new Vector2(1.68f, 1.68f) && hit.collider.gameObject.tag == "Puzzle" && !gover) {
			
			audio.PlayOneShot(tilesound);
			temp3 = hit.collider.gameObject.transform.position;
			// Assigning a Vector2 to a transform position sets z to 0.
			hit.collider.gameObject.transform.position = tile1position;
			tile1position = temp3;
			tile1.transform.position = tile1position;

			GameObject.FindWithTag ("MainCamera").GetComponent<LibertyMovesCount>().MoveCount();
		}
	}

	void Tile3PositionCheck(){

		// Unity's Vector2 == tolerates a tiny float difference; the two cells accepted are the one
		// left of tile1 and the one below it. tile1's own collider is never touched.
		if (tile2position == new Vector2 (0.0f, 1.68f) || tile2position == new Vector2 (1.68f, 0.0f)) {
						tile2.GetComponent<BoxCollider>().enabled = true;
				} else {
			tile2.GetComponent<BoxCollider>().enabled = false;
		}

		if (tile3position == new Vector2 (0.0f, 1.68f) || tile3position == new Vector2 (1.68f, 0.0f)) {
						tile3.GetComponent<BoxCollider>().enabled = true;
				} else {
			tile3.GetComponent<BoxCollider>().enabled = false;
		}

		if (tile4position == new Vector2 (0.0f, 1.68f) || tile4position == new Vector2 (1.68f, 0.0f)) {
			tile4.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile4.GetComponent<BoxCollider>().enabled = false;
		}

		if (tile5position == new Vector2 (0.0f, 1.68f) || tile5position == new Vector2 (1.68f, 0.0f)) {
			tile5.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile5.GetComponent<BoxCollider>().enabled = false;
		}

		if (tile6position == new Vector2 (0.0f, 1.68f) || tile6position == new Vector2 (1.68f, 0.0f)) {
			tile6.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile6.GetComponent<BoxCollider>().enabled = false;
		}

		if (tile7position == new Vector2 (0.0f, 1.68f) || tile7position == new Vector2 (1.68f, 0.0f)) {
			tile7.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile7.GetComponent<BoxCollider>().enabled = false;
		}

		if (tile8position == new Vector2 (0.0f, 1.68f) || tile8position == new Vector2 (1.68f, 0.0f)) {
			tile8.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		
		if (tile9position == new Vector2 (0.0f, 1.68f) || tile9position == new Vector2 (1.68f, 0.0f)) {
			tile9.GetComponent<BoxCollider>().enabled = true;
		} else {
			tile9.GetComponent<BoxCollider>().enabled = false;
		}


	}


}
