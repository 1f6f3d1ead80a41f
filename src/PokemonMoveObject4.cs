/*
 * Handles clicks for the case where tile1 sits at (-1.68, 0), the left cell of the middle row.
 * Update snapshots all nine tile positions, then Tile4PositionCheck leaves box colliders enabled
 * only on tiles above, below or right of that cell, which limits what the mouse raycast can hit. A
 * left-button release on a "Puzzle" tile, while the shared gameover flag is false, plays
 * tilesound, exchanges the clicked tile's position with tile1's and counts one move. After the
 * exchange tile1 no longer matches (-1.68, 0), so this script does nothing more until tile1 comes
 * back.
 */
using UnityEngine;

public class PokemonMoveObject4 : MonoBehaviour {

	RaycastHit hit;
	bool check = false;

	public GameObject tile1;
	public GameObject tile2;
	public GameObject tile3;
	public GameObject tile4;
	public GameObject tile5;
	public GameObject tile6;
	public GameObject tile7;
	public GameObject tile8;
	public GameObject tile9;

	public Vector2 temp4 = new Vector2 ();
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
	/// Copied from the camera object's PokemonMoveObject1 each frame; true blocks any swap.
	/// </summary>
	private bool gover;
	public AudioClip tilesound;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		gover = GameObject.FindWithTag ("MainCamera").GetComponent<PokemonMoveObject1>().gameover;

		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		
		if(tile1position == new Vector2(-1.68f , 0))
		{
			Tile4PositionCheck();
		}

		// With the default layer mask the ray reports the nearest enabled collider under the
		// cursor, so tiles whose colliders were switched off are passed over.
		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);

		if(check && Input.GetMouseButtonUp(0) && tile1position == new Vector2(-1.68f , 0) && hit.collider.gameObject.tag == "Puzzle" && !gover)
		{
			audio.PlayOneShot(tilesound);

			// Holds the clicked tile's position during the exchange: a clicked tile at (0, 0) and
			// tile1 at (-1.68, 0) end with tile1 at (0, 0) and the clicked tile at (-1.68, 0).
			temp4 = hit.collider.gameObject.transform.position;
			hit.collider.gameObject.transform.position = tile1position;
			tile1position = temp4;
			// Writing a Vector2 into transform.position sets z to 0, so both swapped tiles end
			// with z at 0.
			tile1.transform.position = tile1position;

			GameObject.FindWithTag("MainCamera").GetComponent<PokemonMovesCount>().MoveCount();
		}
	}

	void Tile4PositionCheck()
	{	
		// Three neighbours qualify because the cell is on the left edge: (-1.68, 1.68) above,
		// (-1.68, -1.68) below and (0, 0) to the right.
		if(tile2position == new Vector2(-1.68f , 1.68f) ||
		   tile2position == new Vector2(-1.68f , -1.68f) ||
		   tile2position == new Vector2(0 , 0)){
			tile2.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile3position == new Vector2(-1.68f , 1.68f) ||
		   tile3position == new Vector2(-1.68f , -1.68f) ||
		   tile3position == new Vector2(0 , 0)){
			tile3.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile4position == new Vector2(-1.68f , 1.68f) ||
		   tile4position == new Vector2(-1.68f , -1.68f) ||
		   tile4position == new Vector2(0 , 0)){
			tile4.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile5position == new Vector2(-1.68f , 1.68f) ||
		   tile5position == new Vector2(-1.68f , -1.68f) ||
		   tile5position == new Vector2(0 , 0)){
			tile5.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile6position == new Vector2(-1.68f , 1.68f) ||
		   tile6position == new Vector2(-1.68f , -1.68f) ||
		   tile6position == new Vector2(0 , 0)){
			tile6.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile7position == new Vector2(-1.68f , 1.68f) ||
		   tile7position == new Vector2(-1.68f , -1.68f) ||
		   tile7position == new Vector2(0 , 0)){
			tile7.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile8position == new Vector2(-1.68f , 1.68f) ||
		   tile8position == new Vector2(-1.68f , -1.68f) ||
		   tile8position == new Vector2(0 , 0)){
			tile8.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile9position == new Vector2(-1.68f , 1.68f) ||
		   tile9position == new Vector2(-1.68f , -1.68f) ||
		   tile9position == new Vector2(0 , 0)){
			tile9.GetComponent<BoxCollider>().enabled = true;
		}
		else{
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
	}
}
