/*
 * Handles the case where tile1 sits at (1.68, 1.68) in a puzzle laid out on the coordinates -1.68,
 * 0 and 1.68. Each frame Update copies the nine tiles' x and y. While tile1 is in that cell,
 * Tile3PositionCheck enables the BoxColliders of just the tiles at (0, 1.68) and (1.68, 0) and
 * disables the rest. Releasing the left button over a collider tagged Puzzle then swaps that tile
 * with tile1, plays tilesound and calls GokuMovesCount.MoveCount, unless GokuMoveObject1.gameover
 * on the MainCamera-tagged object is true.
 */
using UnityEngine;

public class GokuMoveObject3 : MonoBehaviour {

	private RaycastHit hit;
	private bool check = false;
	//variable for puzzle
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
	/// Scratch copy of the clicked tile's position during a swap; overwritten on every move.
	/// </summary>
	public Vector2 temp3 = new Vector2();
	/// <summary>
	/// Refreshed from the transforms at the start of each Update; z is dropped, so every cell test
	/// compares x and y only.
	/// </summary>
	private Vector2 tile1position = new Vector2();
	private Vector2 tile2position = new Vector2();
	private Vector2 tile3position = new Vector2();
	private Vector2 tile4position = new Vector2();
	private Vector2 tile5position = new Vector2();
	private Vector2 tile6position = new Vector2();
	private Vector2 tile7position = new Vector2();
	private Vector2 tile8position = new Vector2();
	private Vector2 tile9position = new Vector2();
	/// <summary>
	/// Copied from GokuMoveObject1.gameover every frame; while it is true, clicks move nothing.
	/// </summary>
	private bool gover = false;

	public AudioClip tilesound;

	void Start()
	{


	}

	// Update is called once per frame
	void Update ()
	{
		//goku's gameover state
		gover = GameObject.FindWithTag("MainCamera").GetComponent<GokuMoveObject1>().gameover;

		//position of the tile
		
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		//GOKU image

		if( tile1position == new Vector2(1.68f,1.68f))
		{
			Tile3PositionCheck();
		}

		//for movement of image
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit);
		// GetMouseButtonUp is true only in the frame the button is released, so one click gives at
		// most one swap from this script.
		if(check && Input.GetMouseButtonUp(0))
		{
			// Tiles not beside tile1 have their colliders off at this point, so the ray passes
			// through them and only a neighbour can be picked.
			if(tile1position ==new Vector2(1.68f,1.68f) && hit.collider.gameObject.tag=="Puzzle"&& !gover)
			{
                audio.PlayOneShot(tilesound);
				//tile3 is selected and moved 
				temp3 = hit.collider.gameObject.transform.position;
				// Example: click the tile at (0, 1.68); temp3 = (0, 1.68), that tile goes to
				// (1.68, 1.68) and tile1 goes to (0, 1.68). Writing a Vector2 into position sets z
				// to 0.
				hit.collider.gameObject.transform.position=tile1position;
				tile1position = temp3;
				tile1.transform.position = tile1position;

				//add move count
				GameObject.FindWithTag("MainCamera").GetComponent<GokuMovesCount>().MoveCount();
			}
			
		}

	}
	/// <summary>
	/// Every tile from tile2 to tile9 is set on or off, none left as it was, so colliders enabled
	/// for tile1's previous cell stop taking clicks.
	/// </summary>
	void Tile3PositionCheck()
	{
		//for tile 2 satisfying position
		if(tile2position == new Vector2(0.0f,1.68f)||tile2position == new Vector2(1.68f,0.0f))
		{
			tile2.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		//for tile3 satisfying poisition
		if(tile3position == new Vector2(0.0f,1.68f)||tile3position == new Vector2(1.68f,0.0f))
		{
			tile3.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		//for tile4 satisfying poisition
		if(tile4position == new Vector2(0.0f,1.68f)||tile4position == new Vector2(1.68f,0.0f))
		{
			tile4.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		//for tile5 satisfying poisition
		if(tile5position == new Vector2(0.0f,1.68f)||tile5position == new Vector2(1.68f,0.0f))
		{
			tile5.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		//for tile6 satisfying poisition
		if(tile6position == new Vector2(0.0f,1.68f)||tile6position == new Vector2(1.68f,0.0f))
		{
			tile6.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		//for tile7 satisfying poisition
		if(tile7position == new Vector2(0.0f,1.68f)||tile7position == new Vector2(1.68f,0.0f))
		{
			tile7.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		//for tile8 satisfying poisition
		if(tile8position == new Vector2(0.0f,1.68f)||tile8position == new Vector2(1.68f,0.0f))
		{
			tile8.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		//for tile9 satisfying poisition
		if(tile9position == new Vector2(0.0f,1.68f)||tile9position == new Vector2(1.68f,0.0f))
		{
			tile9.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
	}

}
