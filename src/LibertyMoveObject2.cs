/*
 * Handles tile moves for the same puzzle when the gap tile1 sits in the top-middle cell at (0,
 * 1.68). Each Update caches the tile positions, enables colliders only on tiles next to that cell,
 * and swaps a clicked neighbour with tile1. Moves are blocked while LibertyMoveObject1 on the
 * MainCamera reports gameover, and each move is counted through LibertyMovesCount.
 */
using UnityEngine;

public class LibertyMoveObject2 : MonoBehaviour
{

	/* (This script deals with game mechanics part for Puzzle-2) */

	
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
	/// <summary>
	/// Copy of LibertyMoveObject1.gameover taken each frame; while true, tile clicks are ignored.
	/// </summary>
	private bool gover;
	public AudioClip tilesound;

	void Start ()
	{

	}

	void Update ()
	{
		// The MainCamera-tagged object must carry LibertyMoveObject1, or this lookup fails every
		// frame.
		gover = GameObject.FindWithTag("MainCamera").GetComponent<LibertyMoveObject1>().gameover;
		// Positions are cached before the neighbour check and the click, so both see this frame's
		// layout.
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;

		if (tile1position == new Vector2 (0f, 1.68f)) {	//--(Tile1 Positon Check)--///
			Tile2PositionCheck ();	
		}
		// Only tiles whose colliders Tile2PositionCheck left enabled can be hit, so only the gap's
		// neighbours can be chosen.
		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
		if (check && Input.GetMouseButtonUp (0)) {
			// The clicked tile takes the gap's cell and tile1 takes the clicked cell, with temp2
			// holding the position in between.
			if ((tile1position == new Vector2 (0, 1.68f)) && (hit.collider.gameObject.tag == "Puzzle") && gover != true) {
				audio.PlayOneShot(tilesound);
				temp2 = hit.collider.gameObject.transform.position;
				hit.collider.gameObject.transform.position = tile1position;
				tile1position = temp2;
				tile1.transform.position = tile1position;
				GameObject.FindWithTag("MainCamera").GetComponent<LibertyMovesCount>().MoveCount();
			}	
		}
	}

	/// <summary>
	/// The top-middle cell has three neighbours: (-1.68, 1.68) to the left, (1.68, 1.68) to the
	/// right and (0, 0) below. Tiles on those cells get enabled colliders and all others are
	/// disabled, so the raycast in Update can only pick a legal move.
	/// </summary>
	void Tile2PositionCheck ()
	{									
		if (tile2position == new Vector2 (-1.68f, 1.68f) || tile2position == new Vector2 (1.68f, 1.68f) || tile2position == new Vector2 (0, 0)) {
			tile2.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile2.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile3position == new Vector2 (-1.68f, 1.68f) || tile3position == new Vector2 (1.68f, 1.68f) || tile3position == new Vector2 (0, 0)) {
			tile3.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile3.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile4position == new Vector2 (-1.68f, 1.68f) || tile4position == new Vector2 (1.68f, 1.68f) || tile4position == new Vector2 (0, 0)) {
			tile4.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile4.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile5position == new Vector2 (-1.68f, 1.68f) || tile5position == new Vector2 (1.68f, 1.68f) || tile5position == new Vector2 (0, 0)) {
			tile5.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile5.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile6position == new Vector2 (-1.68f, 1.68f) || tile6position == new Vector2 (1.68f, 1.68f) || tile6position == new Vector2 (0, 0)) {
			tile6.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile6.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile7position == new Vector2 (-1.68f, 1.68f) || tile7position == new Vector2 (1.68f, 1.68f) || tile7position == new Vector2 (0, 0)) {
			tile7.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile7.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile8position == new Vector2 (-1.68f, 1.68f) || tile8position == new Vector2 (1.68f, 1.68f) || tile8position == new Vector2 (0, 0)) {
			tile8.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile8.GetComponent<BoxCollider> ().enabled = false;
		}
		if (tile9position == new Vector2 (-1.68f, 1.68f) || tile9position == new Vector2 (1.68f, 1.68f) || tile9position == new Vector2 (0, 0)) {
			tile9.GetComponent<BoxCollider> ().enabled = true;
		} else {
			tile9.GetComponent<BoxCollider> ().enabled = false;
		}
	}
	
}
