/*
 * Handles clicks while tile1 sits at (-1.68, 0), the middle cell of the column with the smallest
 * x. Every frame Update copies the nine tile positions into Vector2 fields. When tile1 is at that
 * cell, it turns on the BoxColliders of the tiles bordering it and turns off the rest. A raycast
 * from the mouse then looks for a Puzzle-tagged tile. On left-button release, with
 * BirdMoveObject1's gameover flag false, the hit tile and tile1 trade places, a sound plays and
 * BirdMovesCount.MoveCount records the move.
 */
using UnityEngine;

public class BirdMoveObject4 : MonoBehaviour {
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
	/// Scratch copy of the clicked tile's position, needed because that tile's position is
	/// overwritten before tile1 receives it.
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
		// Looked up anew each frame. If no object has the MainCamera tag or it lacks
		// BirdMoveObject1, this line throws and nothing below runs.
		gover = GameObject.FindWithTag("MainCamera").GetComponent<BirdMoveObject1> ().gameover;
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		if (tile1position ==  new Vector2(-1.68f,0)) 
		{
			Tile4PositionCheck();
		}
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
		// Both the collider update and this test require tile1 at (-1.68, 0). Unity's Vector2 ==
		// allows a tiny tolerance, so small float error still matches.
		if(check&&(Input.GetMouseButtonUp(0))&&tile1position==new Vector2(-1.68f,0)&&(hit.collider.gameObject.tag=="Puzzle")&&(!gover))
		{
			audio.PlayOneShot(tilesound);
			temp4 = hit.collider.gameObject.transform.position;
			hit.collider.gameObject.transform.position = tile1position;
			tile1position = temp4;
			// The z of both tiles becomes 0. Example: clicking the tile at (0, 0) puts it at
			// (-1.68, 0) and tile1 at (0, 0), where this script stops reacting.
			tile1.transform.position = tile1position;
			GameObject.FindWithTag("MainCamera").GetComponent<BirdMovesCount> ().MoveCount ();
		}
	}
	/// <summary>
	/// The neighbours of (-1.68, 0) are the cells above, below and to its right: (-1.68, 1.68),
	/// (-1.68, -1.68) and (0, 0). Any tile there gets an enabled collider and every other tile a
	/// disabled one.
	/// </summary>
	void Tile4PositionCheck()
	{
		if(tile2position ==  new Vector2(-1.68f,1.68f)||tile2position ==  new Vector2(-1.68f,-1.68f)||tile2position ==  new Vector2(0,0))
		{
			tile2.GetComponent<BoxCollider>().enabled = true;
		}
		else tile2.GetComponent<BoxCollider>().enabled = false;
		if(tile3position ==  new Vector2(-1.68f,1.68f)||tile3position ==  new Vector2(-1.68f,-1.68f)||tile3position ==  new Vector2(0,0))
		{
			tile3.GetComponent<BoxCollider>().enabled = true;
		}
		else tile3.GetComponent<BoxCollider>().enabled = false;
		if(tile4position ==  new Vector2(-1.68f,1.68f)||tile4position ==  new Vector2(-1.68f,-1.68f)||tile4position ==  new Vector2(0,0))
		{
			tile4.GetComponent<BoxCollider>().enabled = true;
		}
		else tile4.GetComponent<BoxCollider>().enabled = false;
		if(tile5position ==  new Vector2(-1.68f,1.68f)||tile5position ==  new Vector2(-1.68f,-1.68f)||tile5position ==  new Vector2(0,0))
		{
			tile5.GetComponent<BoxCollider>().enabled = true;
		}
		else tile5.GetComponent<BoxCollider>().enabled = false;
		if(tile6position ==  new Vector2(-1.68f,1.68f)||tile6position ==  new Vector2(-1.68f,-1.68f)||tile6position ==  new Vector2(0,0))
		{
			tile6.GetComponent<BoxCollider>().enabled = true;
		}
		else tile6.GetComponent<BoxCollider>().enabled = false;
		if(tile7position ==  new Vector2(-1.68f,1.68f)||tile7position ==  new Vector2(-1.68f,-1.68f)||tile7position ==  new Vector2(0,0))
		{
			tile7.GetComponent<BoxCollider>().enabled = true;
		}
		else tile7.GetComponent<BoxCollider>().enabled = false;
		if(tile8position ==  new Vector2(-1.68f,1.68f)||tile8position ==  new Vector2(-1.68f,-1.68f)||tile8position ==  new Vector2(0,0))
		{
			tile8.GetComponent<BoxCollider>().enabled = true;
		}
		else tile8.GetComponent<BoxCollider>().enabled = false;
		if(tile9position ==  new Vector2(-1.68f,1.68f)||tile9position ==  new Vector2(-1.68f,-1.68f)||tile9position ==  new Vector2(0,0))
		{
			tile9.GetComponent<BoxCollider>().enabled = true;
		}
		else tile9.GetComponent<BoxCollider>().enabled = false;
	}
}
