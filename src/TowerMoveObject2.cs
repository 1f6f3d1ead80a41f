/*
 * Handles tile moves while tile1 sits in the top-middle cell (0,1.68) of the same 3x3 grid. Each
 * Update reads gameover from TowerMoveObject1 on the main camera and caches all tile positions. It
 * then enables colliders only on tiles next to that cell. On a mouse-up over an enabled Puzzle
 * tile, it swaps that tile with tile1 and reports the move to TowerMovesCount.
 */
using UnityEngine;

public class TowerMoveObject2 : MonoBehaviour {
	private RaycastHit hit;
	private bool check;
	
	public GameObject tile1,tile2,tile3,tile4,tile5,tile6,tile7,tile8,tile9;
	public Vector2 temp2;
	
	private Vector2 tile1position,tile2position,tile3position,tile4position,tile5position,tile6position,tile7position,tile8position,tile9position;
	
	private bool gover;
	
	public AudioClip tilesound;
	
	void Start () {
	}
	
	void Update () {
		// Tile moves stop whenever TowerMoveObject1 has gameover set by a win or the pause panel.
		gover = GameObject.FindWithTag("MainCamera").GetComponent<TowerMoveObject1>().gameover;
		
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		
		// Acts only for the top-middle cell, a different tile1 position from the one
		// TowerMoveObject1 handles.
		if(tile1position == new Vector2(0f,1.68f)) { 
			Tile2PositionCheck();
		}
		
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
		// No button names are checked here; the swap puts the clicked tile in tile1's cell and
		// tile1 in the tile's old cell.
		if(check && Input.GetMouseButtonUp(0) && tile1position == new Vector2(0f,1.68f) && 
			hit.collider.gameObject.tag == "Puzzle" && gover == false) {
			audio.PlayOneShot(tilesound);
			temp2 = hit.collider.gameObject.transform.position;
			hit.collider.gameObject.transform.position = tile1position;
			tile1position = temp2;
			tile1.transform.position = tile1position;
			GameObject.FindWithTag("MainCamera").GetComponent<TowerMovesCount>().MoveCount();
		}
	}
	/// <summary>
	/// Enables colliders on tiles in the top-left, top-right and center cells, the three neighbors
	/// of the top-middle cell, and disables all others, so the raycast can reach only an adjacent
	/// tile.
	/// </summary>
	void Tile2PositionCheck() {
		if(tile2position == new Vector2(-1.68f,1.68f) || 
			tile2position == new Vector2(1.68f,1.68f) || 
			tile2position == new Vector2(0f,0f)) {
			tile2.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile3position == new Vector2(-1.68f,1.68f) || 
			tile3position == new Vector2(1.68f,1.68f) || 
			tile3position == new Vector2(0f,0f)) {
			tile3.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile4position == new Vector2(-1.68f,1.68f) || 
			tile4position == new Vector2(1.68f,1.68f) || 
			tile4position == new Vector2(0f,0f)) {
			tile4.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile5position == new Vector2(-1.68f,1.68f) || 
			tile5position == new Vector2(1.68f,1.68f) || 
			tile5position == new Vector2(0f,0f)) {
			tile5.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile6position == new Vector2(-1.68f,1.68f) || 
			tile6position == new Vector2(1.68f,1.68f) || 
			tile6position == new Vector2(0f,0f)) {
			tile6.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile7position == new Vector2(-1.68f,1.68f) || 
			tile7position == new Vector2(1.68f,1.68f) || 
			tile7position == new Vector2(0f,0f)) {
			tile7.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile8position == new Vector2(-1.68f,1.68f) || 
			tile8position == new Vector2(1.68f,1.68f) || 
			tile8position == new Vector2(0f,0f)) {
			tile8.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		if(tile9position == new Vector2(-1.68f,1.68f) || 
			tile9position == new Vector2(1.68f,1.68f) || 
			tile9position == new Vector2(0f,0f)) {
			tile9.GetComponent<BoxCollider>().enabled = true;
		}else{
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
	}
}
