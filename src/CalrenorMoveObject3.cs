/*
 * Lets the player swap a tile into tile1's cell while tile1 sits at (1.68, 1.68), a corner whose
 * orthogonal neighbours are (0, 1.68) and (1.68, 0). In each frame, Update reads the game-over
 * flag from the main camera's CalrenorMoveObject1 and takes a snapshot of all nine tile positions.
 * If tile1 is in that cell, Tile3PositionCheck turns on the BoxColliders of neighbouring tiles and
 * turns off the rest. Raycasts skip disabled colliders, so among tile2 to tile9 a click can reach
 * only a neighbour. That neighbour then swaps places with tile1, and the move is reported to
 * CalrenorMovesCount.
 */
using UnityEngine;

public class CalrenorMoveObject3 : MonoBehaviour {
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
	/// Holds the clicked tile's old position during a swap. Because it is public, Unity also
	/// serializes it and shows it in the Inspector.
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
	private bool gover;
	public AudioClip tilesound;
	void Start () {
	}
	void Update () {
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
		// Unity's Vector2 equality is approximate, so small float drift still matches this cell.
		// The colliders are set before the raycast, so the click is tested against this frame's
		// starting layout.
		if(tile1position == new Vector2(1.68f,1.68f)){
			Tile3PositionCheck ();
		}
		check = Physics.Raycast (Camera.main.ScreenPointToRay(Input.mousePosition),out hit);
		if (check && Input.GetMouseButtonUp (0) && tile1position == new Vector2(1.68f,1.68f) && hit.collider.gameObject.tag == "Puzzle" && !gover) {
			audio.PlayOneShot(tilesound);
			temp3 = hit.collider.gameObject.transform.position;
			// The clicked tile takes tile1's cell, and tile1 moves to the clicked tile's old cell.
			// Assigning a Vector2 to transform.position sets z to 0 on both objects.
			hit.collider.gameObject.transform.position = tile1position;
			tile1position = temp3;
			tile1.transform.position = tile1position;
			GameObject.FindWithTag ("MainCamera").GetComponent<CalrenorMovesCount>().MoveCount();
		}
	}
	/// <summary>
	/// Turns on the collider of any tile from tile2 to tile9 that sits exactly one 1.68 step away
	/// and turns it off otherwise. For example, a tile at (0, 0) is diagonal to (1.68, 1.68), so it
	/// becomes unclickable. The collider on tile1 is never changed here.
	/// </summary>
	private void Tile3PositionCheck (){
		if(tile2position == new Vector2(0,1.68f) || tile2position == new Vector2(1.68f,0)){
			tile2.GetComponent <BoxCollider>().enabled = true;
		}else{
			tile2.GetComponent <BoxCollider>().enabled = false;
		}
		if(tile3position == new Vector2(0,1.68f) || tile3position == new Vector2(1.68f,0)){
			tile3.GetComponent <BoxCollider>().enabled = true;
		}else{
			tile3.GetComponent <BoxCollider>().enabled = false;
		}
		if(tile4position == new Vector2(0,1.68f) || tile4position == new Vector2(1.68f,0)){
			tile4.GetComponent <BoxCollider>().enabled = true;
		}else{
			tile4.GetComponent <BoxCollider>().enabled = false;
		}
		if(tile5position == new Vector2(0,1.68f) || tile5position == new Vector2(1.68f,0)){
			tile5.GetComponent <BoxCollider>().enabled = true;
		}else{
			tile5.GetComponent <BoxCollider>().enabled = false;
		}
		if(tile6position == new Vector2(0,1.68f) || tile6position == new Vector2(1.68f,0)){
			tile6.GetComponent <BoxCollider>().enabled = true;
		}else{
			tile6.GetComponent <BoxCollider>().enabled = false;
		}
		if(tile7position == new Vector2(0,1.68f) || tile7position == new Vector2(1.68f,0)){
			tile7.GetComponent <BoxCollider>().enabled = true;
		}else{
			tile7.GetComponent <BoxCollider>().enabled = false;
		}
		if(tile8position == new Vector2(0,1.68f) || tile8position == new Vector2(1.68f,0)){
			tile8.GetComponent <BoxCollider>().enabled = true;
		}else{
			tile8.GetComponent <BoxCollider>().enabled = false;
		}
		if(tile9position == new Vector2(0,1.68f) || tile9position == new Vector2(1.68f,0)){
			tile9.GetComponent <BoxCollider>().enabled = true;
		}else{
			tile9.GetComponent <BoxCollider>().enabled = false;
		}
	}
}
