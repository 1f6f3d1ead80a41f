/*
 * Handles the cell at (0, -1.68) of a 3x3 board with 1.68 spacing. Each frame, while tile1 sits
 * there, it enables the BoxCollider only on tiles at (-1.68, -1.68), (1.68, -1.68) or (0, 0) and
 * disables it on the others. A mouse release on an enabled "Puzzle" tile then swaps that tile with
 * tile1. A swap plays tilesound and adds one move through OperaMovesCount on the MainCamera-tagged
 * object, and it is skipped once OperaMoveObject1 there reports gameover.
 */
using UnityEngine;


public class OperaMoveObject8 : MonoBehaviour {
	
	RaycastHit hit;
	bool check;
	public GameObject tile1,tile2,tile3,tile4,tile5,tile6,tile7,tile8,tile9;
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
	bool gover;
	public AudioClip tilesound;
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		gover = GameObject.FindWithTag("MainCamera").GetComponent<OperaMoveObject1>().gameover;
		
		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		
		
		
		// Being the middle of its row, this cell has three neighbours: left, right and the centre
		// (0, 0). The corner cells have two.
		if(tile1position == new Vector2(0f, -1.68f))
			Tile8PositionCheck();
		
		
		// Raycasts from the mouse every frame; the result is used only if the left button is
		// released in the same frame.
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
		
		if(check && Input.GetMouseButtonUp(0))
			if ((tile1position == new Vector2 (0f, -1.68f)) && hit.collider.gameObject.tag == "Puzzle" && !(gover))
		{
			
			audio.PlayOneShot(tilesound);
			
			// Example: with tile1 at (0, -1.68), a click on the tile at (0, 0) leaves that tile at
			// (0, -1.68) and tile1 at (0, 0). This component then stops acting until tile1 comes
			// back.
			temp2 = hit.collider.gameObject.transform.position;
			hit.collider.gameObject.transform.position = tile1position;
			tile1position = temp2;
			
			tile1.transform.position = tile1position;
			
			// Counted only after a swap, so a click on a disabled or untagged object adds no move.
			GameObject.FindWithTag("MainCamera").GetComponent<OperaMovesCount>().MoveCount();
			
			
		}
		
		
		
	}
	
	/// <summary>
	/// Each tile's collider is set on or off on every call. A collider enabled earlier therefore
	/// does not stay clickable while tile1 is in this cell.
	/// </summary>
	void Tile8PositionCheck()
	{
		if((tile2position == new Vector2( -1.68f, -1.68f)) || (tile2position == new Vector2( 1.68f, -1.68f)) || (tile2position == new Vector2( 0f, 0f))) {
			tile2.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		
		if((tile3position == new Vector2( -1.68f, -1.68f)) || (tile3position == new Vector2( 1.68f, -1.68f)) || (tile3position == new Vector2( 0f, 0f))) {
			tile3.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		
		if((tile4position == new Vector2( -1.68f, -1.68f)) || (tile4position == new Vector2( 1.68f, -1.68f)) || (tile4position == new Vector2( 0f, 0f))) {
			tile4.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		
		if((tile5position == new Vector2( -1.68f, -1.68f)) || (tile5position == new Vector2( 1.68f, -1.68f)) || (tile5position == new Vector2( 0f, 0f))) {
			tile5.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		
		if((tile6position == new Vector2( -1.68f, -1.68f)) || (tile6position == new Vector2( 1.68f, -1.68f)) || (tile6position == new Vector2( 0f, 0f))) {
			tile6.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		
		if((tile7position == new Vector2( -1.68f, -1.68f)) || (tile7position == new Vector2( 1.68f, -1.68f)) || (tile7position == new Vector2( 0f, 0f))) {
			tile7.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		
		if((tile8position == new Vector2( -1.68f, -1.68f)) || (tile8position == new Vector2( 1.68f, -1.68f)) || (tile8position == new Vector2( 0f, 0f))) {
			tile8.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		
		if((tile9position == new Vector2( -1.68f, -1.68f)) || (tile9position == new Vector2( 1.68f, -1.68f)) || (tile9position == new Vector2( 0f, 0f))) {
			tile9.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
		
		
		
	}
	
}
