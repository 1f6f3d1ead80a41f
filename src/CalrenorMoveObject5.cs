/*
 * Handles moves while tile1 sits at the centre cell (0, 0), which has four orthogonal neighbours
 * at a distance of 1.68 along x or y. In each frame, Update reads the game-over flag from the main
 * camera's CalrenorMoveObject1 and takes a snapshot of the tile positions. If tile1 is at the
 * centre, Tile5PositionCheck turns on colliders only for tiles in those four cells. A mouse
 * release on a Puzzle-tagged tile then swaps it with tile1, plays tilesound and reports the move
 * to CalrenorMovesCount.
 */
using UnityEngine;

public class CalrenorMoveObject5 : MonoBehaviour {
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
	/// Holds the clicked tile's old position for the swap. Because it is public, Unity also
	/// serializes it and shows it in the Inspector.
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
		// Both this collider update and the click test below depend on tile1 being at (0, 0).
		// Unity's Vector2 == tolerates small float error.
		if(tile1position == new Vector2(0,0)){
			Tile5PositionCheck ();
		}
		check = Physics.Raycast (Camera.main.ScreenPointToRay(Input.mousePosition),out hit);
		// The && chain short-circuits. If Raycast misses, check is false and hit.collider is never
		// read. The game-over flag blocks the sound, the swap and the count.
		if (check && Input.GetMouseButtonUp (0) && tile1position == new Vector2(0,0) && hit.collider.gameObject.tag == "Puzzle" && !gover) {
			audio.PlayOneShot(tilesound);
			temp4 = hit.collider.gameObject.transform.position;
			// The clicked tile moves into tile1's cell, and tile1 takes the cell the clicked tile
			// left. Writing a Vector2 to transform.position sets z to 0.
			hit.collider.gameObject.transform.position = tile1position;
			tile1position = temp4;
			tile1.transform.position = tile1position;
			// Called once for each swap, after both tiles have moved.
			GameObject.FindWithTag ("MainCamera").GetComponent<CalrenorMovesCount>().MoveCount();
		}
	}
	/// <summary>
	/// Tests tile2 to tile9 against the four cells next to the centre. For example, a tile at
	/// (-1.68, 0) stays clickable. A tile at (1.68, 1.68) is diagonal to (0, 0), so its collider is
	/// turned off. tile1's own collider is left as it is.
	/// </summary>
	private void Tile5PositionCheck (){
		if(tile2position == new Vector2(0,1.68f) || tile2position == new Vector2(0,-1.68f) || tile2position == new Vector2(-1.68f,0) || tile2position == new Vector2(1.68f,0)){
			tile2.GetComponent <BoxCollider>().enabled = true;
		}else{
			tile2.GetComponent <BoxCollider>().enabled = false;
		}
		if(tile3position == new Vector2(0,1.68f) || tile3position == new Vector2(0,-1.68f) || tile3position == new Vector2(-1.68f,0) || tile3position == new Vector2(1.68f,0)){
			tile3.GetComponent <BoxCollider>().enabled = true;
		}else{
			tile3.GetComponent <BoxCollider>().enabled = false;
		}
		if(tile4position == new Vector2(0,1.68f) || tile4position == new Vector2(0,-1.68f) || tile4position == new Vector2(-1.68f,0) || tile4position == new Vector2(1.68f,0)){
			tile4.GetComponent <BoxCollider>().enabled = true;
		}else{
			tile4.GetComponent <BoxCollider>().enabled = false;
		}
		if(tile5position == new Vector2(0,1.68f) || tile5position == new Vector2(0,-1.68f) || tile5position == new Vector2(-1.68f,0) || tile5position == new Vector2(1.68f,0)){
			tile5.GetComponent <BoxCollider>().enabled = true;
		}else{
			tile5.GetComponent <BoxCollider>().enabled = false;
		}
		if(tile6position == new Vector2(0,1.68f) || tile6position == new Vector2(0,-1.68f) || tile6position == new Vector2(-1.68f,0) || tile6position == new Vector2(1.68f,0)){
			tile6.GetComponent <BoxCollider>().enabled = true;
		}else{
			tile6.GetComponent <BoxCollider>().enabled = false;
		}
		if(tile7position == new Vector2(0,1.68f) || tile7position == new Vector2(0,-1.68f) || tile7position == new Vector2(-1.68f,0) || tile7position == new Vector2(1.68f,0)){
			tile7.GetComponent <BoxCollider>().enabled = true;
		}else{
			tile7.GetComponent <BoxCollider>().enabled = false;
		}
		if(tile8position == new Vector2(0,1.68f) || tile8position == new Vector2(0,-1.68f) || tile8position == new Vector2(-1.68f,0) || tile8position == new Vector2(1.68f,0)){
			tile8.GetComponent <BoxCollider>().enabled = true;
		}else{
			tile8.GetComponent <BoxCollider>().enabled = false;
		}
		if(tile9position == new Vector2(0,1.68f) || tile9position == new Vector2(0,-1.68f) || tile9position == new Vector2(-1.68f,0) || tile9position == new Vector2(1.68f,0)){
			tile9.GetComponent <BoxCollider>().enabled = true;
		}else{
			tile9.GetComponent <BoxCollider>().enabled = false;
		}
	}
}
