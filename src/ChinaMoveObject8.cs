/*
 * Lets tile1 trade places with a clicked neighbour on a three-by-three grid of cells 1.68 units
 * apart, but only while tile1 sits in the bottom-middle cell (0, -1.68). Update copies all nine
 * positions each frame, Tile8PositionCheck enables colliders only on tiles beside that cell, and a
 * mouse release over a Puzzle-tagged collider swaps it with tile1, plays tilesound and counts one
 * move. Swaps stop once ChinaMoveObject1 on the main camera reports gameover.
 */
using UnityEngine;

public class ChinaMoveObject8 : MonoBehaviour {
	private RaycastHit hit;
	private bool check;
	public GameObject tile1, tile2, tile3, tile4, tile5, tile6, tile7, tile8, tile9;
	public Vector2 temp2;
	private Vector2 tile1position, tile2position, tile3position, tile4position, tile5position, tile6position, tile7position, tile8position, tile9position;
	private bool gover ;
	public AudioClip tilesound;


	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		// Fetched every frame from the main camera, so a swap is refused from the first frame
		// gameover turns true.
		gover = GameObject.FindWithTag ("MainCamera").GetComponent<ChinaMoveObject1>().gameover ;

		// Positions are kept as Vector2, dropping z, so each match below compares only x and y.
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		
		
		// Runs only while tile1 is in the bottom-middle cell; elsewhere this script leaves the
		// colliders as they were.
		if (tile1position == new Vector2 (0f, -1.68f)) 
		{
			Tile8PositionCheck ();
		}
		// The raycast can hit any collider, so the tag test in the next condition keeps non-Puzzle
		// objects from being swapped.
		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
		// All five terms must hold; because && stops early, hit.collider is read only after the
		// ray has struck something.
		if (check && Input.GetMouseButtonUp (0) && tile1position == new Vector2(0f,-1.68f) && hit.collider.gameObject.tag == "Puzzle" && !gover) 
		{
			audio.PlayOneShot(tilesound);
			// Example: a click on the tile at (0, 0) sends it to (0, -1.68) and tile1 to (0, 0),
			// so from the next frame on this script no longer matches tile1 and stays idle.
			temp2 = hit.collider.gameObject.transform.position;
			hit.collider.gameObject.transform.position = tile1position;
			tile1position = temp2;
			tile1.transform.position = tile1position;
			GameObject.FindWithTag("MainCamera").GetComponent<ChinaMovesCount>().MoveCount ();
		}	
	
	}

	/// <summary>
	/// The bottom-middle cell has three neighbours, left (-1.68, -1.68), right (1.68, -1.68) and
	/// above (0, 0), so each tile needs a three-way test; every other tile among tile2 to tile9 is
	/// switched off.
	/// </summary>
	void Tile8PositionCheck()
	{
		if (tile2position == new Vector2(-1.68f,-1.68f) || tile2position == new Vector2(1.68f,-1.68f) || tile2position == new Vector2(0f,0f)) 
		{
			tile2.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile3position == new Vector2(-1.68f,-1.68f) || tile3position == new Vector2(1.68f,-1.68f) || tile3position == new Vector2(0f,0f)) 
		{
			tile3.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile4position == new Vector2(-1.68f,-1.68f) || tile4position == new Vector2(1.68f,-1.68f) || tile4position == new Vector2(0f,0f)) 
		{
			tile4.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile5position == new Vector2(-1.68f,-1.68f) || tile5position == new Vector2(1.68f,-1.68f) || tile5position == new Vector2(0f,0f)) 
		{
			tile5.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile6position == new Vector2(-1.68f,-1.68f) || tile6position == new Vector2(1.68f,-1.68f) || tile6position == new Vector2(0f,0f)) 
		{
			tile6.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile7position == new Vector2(-1.68f,-1.68f) || tile7position == new Vector2(1.68f,-1.68f) || tile7position == new Vector2(0f,0f)) 
		{
			tile7.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile8position == new Vector2(-1.68f,-1.68f) || tile8position == new Vector2(1.68f,-1.68f) || tile8position == new Vector2(0f,0f)) 
		{
			tile8.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile9position == new Vector2(-1.68f,-1.68f) || tile9position == new Vector2(1.68f,-1.68f) || tile9position == new Vector2(0f,0f)) 
		{
			tile9.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
	}
}
