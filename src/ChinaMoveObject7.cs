/*
 * Lets tile1 trade places with a clicked neighbour on a three-by-three grid of cells 1.68 units
 * apart, but only while tile1 sits in the bottom-left cell (-1.68, -1.68). Each frame Update
 * copies all nine positions, and Tile7PositionCheck enables the BoxCollider only on tiles next to
 * that cell. A mouse release over a Puzzle-tagged collider swaps it with tile1, plays tilesound
 * and adds one move on the main camera's ChinaMovesCount.
 */
using UnityEngine;

public class ChinaMoveObject7 : MonoBehaviour {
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

		// Read again every frame, so the first frame ChinaMoveObject1 reports gameover blocks any
		// further swap.
		gover = GameObject.FindWithTag ("MainCamera").GetComponent<ChinaMoveObject1>().gameover ;

		// The Vector3 positions are cut to Vector2 here, so z plays no part in any cell comparison
		// below.
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;


		// Only runs while tile1 is in this cell; with tile1 elsewhere the colliders keep whatever
		// state they were last given.
		if (tile1position == new Vector2 (-1.68f, -1.68f)) 
		{
			Tile7PositionCheck ();
		}
		check = Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit);
		// hit.collider is only read after check confirms the ray struck something, since the &&
		// chain stops at the first false term.
		if (check && Input.GetMouseButtonUp (0) && tile1position == new Vector2(-1.68f,-1.68f) && hit.collider.gameObject.tag == "Puzzle" && !gover) 
		{
			audio.PlayOneShot (tilesound);
			// Example: a click on the tile at (-1.68, 0) moves it down to (-1.68, -1.68) and tile1
			// up to (-1.68, 0), after which tile1 no longer matches this cell and this script
			// stops acting.
			temp2 = hit.collider.gameObject.transform.position;
			hit.collider.gameObject.transform.position = tile1position;
			tile1position = temp2;
			tile1.transform.position = tile1position;
			GameObject.FindWithTag ("MainCamera").GetComponent<ChinaMovesCount> ().MoveCount ();
		}

	}
	/// <summary>
	/// Cells (-1.68, 0) and (0, -1.68) are the two grid neighbours of the bottom-left cell; tile1's
	/// own collider is never changed here.
	/// </summary>
	void Tile7PositionCheck()
	{
		if (tile2position == new Vector2(-1.68f,0f) || tile2position == new Vector2(0f,-1.68f)) 
		{
			tile2.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile3position == new Vector2(-1.68f,0f) || tile3position == new Vector2(0f,-1.68f)) 
		{
			tile3.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile4position == new Vector2(-1.68f,0f) || tile4position == new Vector2(0f,-1.68f)) 
		{
			tile4.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile5position == new Vector2(-1.68f,0f) || tile5position == new Vector2(0f,-1.68f)) 
		{
			tile5.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile6position == new Vector2(-1.68f,0f) || tile6position == new Vector2(0f,-1.68f)) 
		{
			tile6.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile7position == new Vector2(-1.68f,0f) || tile7position == new Vector2(0f,-1.68f)) 
		{
			tile7.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile8position == new Vector2(-1.68f,0f) || tile8position == new Vector2(0f,-1.68f)) 
		{
			tile8.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		if (tile9position == new Vector2(-1.68f,0f) || tile9position == new Vector2(0f,-1.68f)) 
		{
			tile9.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
	}
}
