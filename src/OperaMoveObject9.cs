/*
 * Handles the cell (1.68, -1.68), a corner of the 3x3 board whose cells lie at -1.68, 0 and 1.68
 * on each axis. While tile1 sits there, Tile9PositionCheck leaves only the tiles at (1.68, 0) and
 * (0, -1.68) clickable. Update then swaps a released-on "Puzzle" tile with tile1, plays tilesound
 * and counts the move through OperaMovesCount. Swaps are skipped once OperaMoveObject1 on the
 * MainCamera-tagged object reports gameover.
 */
using UnityEngine;


public class OperaMoveObject9 : MonoBehaviour {
	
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
		
		
		
		// The cell must match exactly, up to Unity's tiny Vector2 equality tolerance. A tile1 left
		// between cells makes this component do nothing.
		if(tile1position == new Vector2(1.68f, -1.68f))
			Tile9PositionCheck();
		
		
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
		
		// hit is read only after Raycast returned true, because that check sits in the outer if.
		if(check && Input.GetMouseButtonUp(0))
			if ((tile1position == new Vector2 (1.68f, -1.68f)) && hit.collider.gameObject.tag == "Puzzle" && !(gover))
		{
			
			audio.PlayOneShot(tilesound);
			
			// temp2 keeps the clicked tile's old cell before it is overwritten, so tile1 can be
			// moved there. Example: a click on (1.68, 0) puts that tile at (1.68, -1.68) and tile1
			// at (1.68, 0).
			temp2 = hit.collider.gameObject.transform.position;
			hit.collider.gameObject.transform.position = tile1position;
			tile1position = temp2;
			
			tile1.transform.position = tile1position;
			
			GameObject.FindWithTag("MainCamera").GetComponent<OperaMovesCount>().MoveCount();
			
			
		}
		
		
		
	}
	
	/// <summary>
	/// Tiles 2 to 9 are each tested against the two neighbour cells. tile1's own collider is left
	/// as it is.
	/// </summary>
	void Tile9PositionCheck()
	{
		if((tile2position == new Vector2( 1.68f, 0f)) || (tile2position == new Vector2( 0f, -1.68f))) {
			tile2.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		
		if((tile3position == new Vector2( 1.68f, 0f)) || (tile3position == new Vector2( 0f, -1.68f))) {
			tile3.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		
		if((tile4position == new Vector2( 1.68f, 0f)) || (tile4position == new Vector2( 0f, -1.68f))) {
			tile4.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		
		if((tile5position == new Vector2( 1.68f, 0f)) || (tile5position == new Vector2( 0f, -1.68f))) {
			tile5.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		
		if((tile6position == new Vector2( 1.68f, 0f)) || (tile6position == new Vector2( 0f, -1.68f))) {
			tile6.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		
		if((tile7position == new Vector2( 1.68f, 0f)) || (tile7position == new Vector2( 0f, -1.68f))) {
			tile7.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		
		if((tile8position == new Vector2( 1.68f, 0f)) || (tile8position == new Vector2( 0f, -1.68f))) {
			tile8.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		
		if((tile9position == new Vector2( 1.68f, 0f)) || (tile9position == new Vector2( 0f, -1.68f))) {
			tile9.GetComponent<BoxCollider>().enabled = true;
		}
		else {
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
		
		
	}
	
}
