/*
 * Handles moves while tile1 sits at (-1.68, 0), an edge cell with three orthogonal neighbours:
 * (-1.68, 1.68), (-1.68, -1.68) and (0, 0). In each frame, Update reads the game-over flag from
 * the main camera's CalrenorMoveObject1 and takes a snapshot of the nine tile positions. If tile1
 * is in that cell, Tile4PositionCheck lets only those neighbours keep an enabled BoxCollider. A
 * mouse release over one of them swaps it with tile1, plays tilesound and calls
 * CalrenorMovesCount.MoveCount.
 */
using UnityEngine;

public class CalrenorMoveObject4 : MonoBehaviour {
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
	/// Holds the clicked tile's position between reading it and moving tile1 there. Because it is
	/// public, Unity also serializes it and shows it in the Inspector.
	/// </summary>
	public Vector2 temp4;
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
	void Start () {
	}
	void Update () {
		// This lookup runs every frame. It throws a NullReferenceException if no object is tagged
		// MainCamera or that object has no CalrenorMoveObject1.
		gover = GameObject.FindWithTag ("MainCamera").GetComponent<CalrenorMoveObject1>().gameover;
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		// The collider update depends on tile1 being in this cell. Vector2 == allows a tiny
		// tolerance, so exact float equality is not needed.
		if(tile1position == new Vector2(-1.68f,0)){
			Tile4PositionCheck ();
		}
		check = Physics.Raycast (Camera.main.ScreenPointToRay(Input.mousePosition),out hit);
		// The sound, the swap and the move count are all gated by tag and game-over.
		if (check && Input.GetMouseButtonUp (0) && tile1position == new Vector2(-1.68f,0)) {
			// hit.collider is read only here, after the outer test has shown that Raycast found a
			// hit, so a miss never touches an empty hit.
			if(hit.collider.gameObject.tag == "Puzzle" && !gover){
				audio.PlayOneShot(tilesound);
				temp4 = hit.collider.gameObject.transform.position;
				// Swaps the clicked tile and tile1. Both writes turn a Vector2 into a position
				// with z set to 0.
				hit.collider.gameObject.transform.position = tile1position;
				tile1position = temp4;
				tile1.transform.position = tile1position;
				// Counts one move for each completed swap. A click that fails the tag or game-over
				// test is not counted.
				GameObject.FindWithTag ("MainCamera").GetComponent<CalrenorMovesCount>().MoveCount();
			}
		}
	}
	/// <summary>
	/// Checks tile2 to tile9 against the three neighbour cells. For example, a tile at (-1.68,
	/// 1.68) is one step above or below and stays clickable. A tile at (1.68, 0) is two steps away
	/// along x, so its collider is turned off.
	/// </summary>
	private void Tile4PositionCheck (){
		if(tile2position == new Vector2(-1.68f,1.68f) || tile2position == new Vector2(-1.68f,-1.68f) || tile2position == new Vector2(0f,0f)){
			tile2.GetComponent <BoxCollider>().enabled = true;
		}else{
			tile2.GetComponent <BoxCollider>().enabled = false;
		}
		if(tile3position == new Vector2(-1.68f,1.68f) || tile3position == new Vector2(-1.68f,-1.68f) || tile3position == new Vector2(0f,0f)){
			tile3.GetComponent <BoxCollider>().enabled = true;
		}else{
			tile3.GetComponent <BoxCollider>().enabled = false;
		}
		if(tile4position == new Vector2(-1.68f,1.68f) || tile4position == new Vector2(-1.68f,-1.68f) || tile4position == new Vector2(0f,0f)){
			tile4.GetComponent <BoxCollider>().enabled = true;
		}else{
			tile4.GetComponent <BoxCollider>().enabled = false;
		}
		if(tile5position == new Vector2(-1.68f,1.68f) || tile5position == new Vector2(-1.68f,-1.68f) || tile5position == new Vector2(0f,0f)){
			tile5.GetComponent <BoxCollider>().enabled = true;
		}else{
			tile5.GetComponent <BoxCollider>().enabled = false;
		}
		if(tile6position == new Vector2(-1.68f,1.68f) || tile6position == new Vector2(-1.68f,-1.68f) || tile6position == new Vector2(0f,0f)){
			tile6.GetComponent <BoxCollider>().enabled = true;
		}else{
			tile6.GetComponent <BoxCollider>().enabled = false;
		}
		if(tile7position == new Vector2(-1.68f,1.68f) || tile7position == new Vector2(-1.68f,-1.68f) || tile7position == new Vector2(0f,0f)){
			tile7.GetComponent <BoxCollider>().enabled = true;
		}else{
			tile7.GetComponent <BoxCollider>().enabled = false;
		}
		if(tile8position == new Vector2(-1.68f,1.68f) || tile8position == new Vector2(-1.68f,-1.68f) || tile8position == new Vector2(0f,0f)){
			tile8.GetComponent <BoxCollider>().enabled = true;
		}else{
			tile8.GetComponent <BoxCollider>().enabled = false;
		}
		if(tile9position == new Vector2(-1.68f,1.68f) || tile9position == new Vector2(-1.68f,-1.68f) || tile9position == new Vector2(0f,0f)){
			tile9.GetComponent <BoxCollider>().enabled = true;
		}else{
			tile9.GetComponent <BoxCollider>().enabled = false;
		}
	}
}
