/*
 * Handles tile swaps for the same puzzle while the blank tile1 sits in the top-middle slot (0,
 * 1.68). On each frame, it copies gameover from the MainCamera's PyramidMoveObject1 and refreshes
 * the cached tile positions. It then enables colliders only on the blank's three neighbours. On
 * mouse release, it swaps a hit Puzzle tile with the blank and reports the move to
 * PyramidMovesCount.
 */
using UnityEngine;

public class PyramidMoveObject2 : MonoBehaviour {
	
	RaycastHit hit;
	bool check;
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
	/// Holds the clicked tile's position while it trades places with the blank.
	/// </summary>
	public Vector2 temp2;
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
	/// Mirrors PyramidMoveObject1.gameover, so a pause or a win blocks moves here too.
	/// </summary>
	bool gover;
	public AudioClip tilesound;
	
	void Start () {
		
	}
	
	void Update () {
		gover = GameObject.FindWithTag("MainCamera").GetComponent<PyramidMoveObject1>().gameover;
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		// Runs before the raycast so the colliders match the blank's position in the same frame.
		if (tile1position == new Vector2(0f,1.68f)) {
			Tile2PositionCheck();
		}
		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
		if (check) {
			// Swaps only when the blank is top-middle and the game is neither paused nor solved.
			if (Input.GetMouseButtonUp (0) && tile1position == new Vector2 (0f, 1.68f) && hit.collider.gameObject.tag == "Puzzle" && gover == false) {
				audio.PlayOneShot(tilesound);
				// Example: blank at (0, 1.68) and the tile at (0, 0) clicked, the tile moves to
				// (0, 1.68) and the blank to (0, 0).
				temp2 = hit.collider.gameObject.transform.position;
				hit.collider.gameObject.transform.position = tile1position;
				tile1position = temp2;
				tile1.transform.position = tile1position;
				GameObject.FindWithTag("MainCamera").GetComponent<PyramidMovesCount>().MoveCount();
			}
		}
	}
	
	/// <summary>
	/// The top-middle slot's neighbours are (-1.68, 1.68) left, (1.68, 1.68) right and (0, 0)
	/// below. Any tile in one of them gets its collider enabled, and every other tile's is
	/// disabled, so the mouse raycast passes through non-adjacent tiles.
	/// </summary>
	void Tile2PositionCheck(){
			if (tile2position == new Vector2(-1.68f,1.68f) || tile2position == new Vector2(1.68f,1.68f) || tile2position == new Vector2(0f,0f)) {
				tile2.GetComponent<BoxCollider>().enabled = true;
			}
			else{
				tile2.GetComponent<BoxCollider>().enabled = false;
			}
			if (tile3position == new Vector2(-1.68f,1.68f) || tile3position == new Vector2(1.68f,1.68f) || tile3position == new Vector2(0f,0f)) {
				tile3.GetComponent<BoxCollider>().enabled = true;
			}
			else{
				tile3.GetComponent<BoxCollider>().enabled = false;
			}
			if (tile4position == new Vector2(-1.68f,1.68f) || tile4position == new Vector2(1.68f,1.68f) || tile4position == new Vector2(0f,0f)) {
				tile4.GetComponent<BoxCollider>().enabled = true;
			}
			else{
				tile4.GetComponent<BoxCollider>().enabled = false;
			}
			if (tile5position == new Vector2(-1.68f,1.68f) || tile5position == new Vector2(1.68f,1.68f) || tile5position == new Vector2(0f,0f)) {
				tile5.GetComponent<BoxCollider>().enabled = true;
			}
			else{
				tile5.GetComponent<BoxCollider>().enabled = false;
			}
			if (tile6position == new Vector2(-1.68f,1.68f) || tile6position == new Vector2(1.68f,1.68f) || tile6position == new Vector2(0f,0f)) {
				tile6.GetComponent<BoxCollider>().enabled = true;
			}
			else{
				tile6.GetComponent<BoxCollider>().enabled = false;
			}
			if (tile7position == new Vector2(-1.68f,1.68f) || tile7position == new Vector2(1.68f,1.68f) || tile7position == new Vector2(0f,0f)) {
				tile7.GetComponent<BoxCollider>().enabled = true;
			}
			else{
				tile7.GetComponent<BoxCollider>().enabled = false;
			}
			if (tile8position == new Vector2(-1.68f,1.68f) || tile8position == new Vector2(1.68f,1.68f) || tile8position == new Vector2(0f,0f)) {
				tile8.GetComponent<BoxCollider>().enabled = true;
			}
			else{
				tile8.GetComponent<BoxCollider>().enabled = false;
			}
			if (tile9position == new Vector2(-1.68f,1.68f) || tile9position == new Vector2(1.68f,1.68f) || tile9position == new Vector2(0f,0f)) {
				tile9.GetComponent<BoxCollider>().enabled = true;
			}
			else{
				tile9.GetComponent<BoxCollider>().enabled = false;
			}
	}
}
