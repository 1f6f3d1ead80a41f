/*
 * Runs the puzzle state where tile1 is at (-1.68, 0), the middle of the left column of the 3x3
 * grid. Each Update it copies the nine tile positions, then enables the BoxCollider of only those
 * of tile2 to tile9 at (-1.68, 1.68), (-1.68, -1.68) or (0, 0). The tiles above, below and to the
 * right of tile1 stay clickable, and every other tile is switched off. A left-button release on a
 * Puzzle-tagged collider swaps that tile with tile1, plays tilesound and calls MoveCount on
 * BridgeMovesCount. Swaps are skipped while the gameover flag of BridgeMoveObject1 on the
 * MainCamera-tagged object is true.
 */
using UnityEngine;

public class BridgeMoveObject4 : MonoBehaviour {
	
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
	/// Scratch copy of the clicked tile's position. It keeps its last value between swaps.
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
	/// <summary>
	/// Local copy of BridgeMoveObject1.gameover, refreshed at the top of every Update.
	/// </summary>
	private bool gover;
	public AudioClip tilesound;
	
	
	void Start () {
	
	}

	void Update () {
		
		gover=GameObject.FindWithTag ("MainCamera").GetComponent<BridgeMoveObject1>().gameover;
		tile1position=tile1.transform.position;
		tile2position=tile2.transform.position;
		tile3position=tile3.transform.position;
		tile4position=tile4.transform.position;
		tile5position=tile5.transform.position;
		tile6position=tile6.transform.position;
		tile7position=tile7.transform.position;
		tile8position=tile8.transform.position;
		tile9position=tile9.transform.position;
		
		// Colliders are updated before the raycast below, in the same Update.
		if(tile1position==new Vector2 (-1.68f,0f))
		{
			Tile4PositionCheck();
		}
		
		// The ray runs from the main camera through the cursor. Disabled colliders are not hit, so
		// among tile2 to tile9 only the three neighbours of (-1.68, 0) can be selected.
		check= Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit);
		
		// All five conditions must hold on the same frame. The ray must hit something, the left
		// button must be released, tile1 must be in this cell, the hit object must be tagged
		// Puzzle, and the game must not be over.
		if(check && Input.GetMouseButtonUp(0) && tile1position==new Vector2 (-1.68f,0f) && hit.collider.gameObject.tag=="Puzzle" && !gover)
		{
			
			audio.PlayOneShot(tilesound );
			// Example: clicking the tile at (0, 0) moves it to (-1.68, 0) and moves tile1 to (0,
			// 0). From the next frame this script's cell test fails.
			temp4=hit.collider.gameObject.transform.position;
			hit.collider.gameObject.transform.position=tile1position;
			tile1position=temp4;
			tile1.transform.position=tile1position;
			// MainCamera is looked up by tag on each swap.
			GameObject.FindWithTag ("MainCamera").GetComponent<BridgeMovesCount>().MoveCount();
			
		}
		
	}
	
	/// <summary>
	/// Applies the same test to each of tile2 to tile9: a tile at one of the three listed cells
	/// gets its BoxCollider enabled, and a tile anywhere else gets it disabled. For example, a tile
	/// at (1.68, 0) is two cells away in the same row, so it is disabled.
	/// </summary>
	void Tile4PositionCheck()
	{
		if((tile2position==new Vector2(-1.68f,1.68f))||(tile2position==new Vector2(-1.68f,-1.68f))||(tile2position==new Vector2(0f,0f)))
		{
			tile2.GetComponent<BoxCollider>().enabled=true;
		}
		else
		{
			tile2.GetComponent<BoxCollider>().enabled=false;
		}
		
		if((tile3position==new Vector2(-1.68f,1.68f))||(tile3position==new Vector2(-1.68f,-1.68f))||(tile3position==new Vector2(0f,0f)))
		{
			tile3.GetComponent<BoxCollider>().enabled=true;
		}
		else
		{
			tile3.GetComponent<BoxCollider>().enabled=false;
		}
		
		if((tile4position==new Vector2(-1.68f,1.68f))||(tile4position==new Vector2(-1.68f,-1.68f))||(tile4position==new Vector2(0f,0f)))
		{
			tile4.GetComponent<BoxCollider>().enabled=true;
		}
		else
		{
			tile4.GetComponent<BoxCollider>().enabled=false;
		}
		
		if((tile5position==new Vector2(-1.68f,1.68f))||(tile5position==new Vector2(-1.68f,-1.68f))||(tile5position==new Vector2(0f,0f)))
		{
			tile5.GetComponent<BoxCollider>().enabled=true;
		}
		else
		{
			tile5.GetComponent<BoxCollider>().enabled=false;
		}
		
		if((tile6position==new Vector2(-1.68f,1.68f))||(tile6position==new Vector2(-1.68f,-1.68f))||(tile6position==new Vector2(0f,0f)))
		{
			tile6.GetComponent<BoxCollider>().enabled=true;
		}
		else
		{
			tile6.GetComponent<BoxCollider>().enabled=false;
		}
		
		if((tile7position==new Vector2(-1.68f,1.68f))||(tile7position==new Vector2(-1.68f,-1.68f))||(tile7position==new Vector2(0f,0f)))
		{
			tile7.GetComponent<BoxCollider>().enabled=true;
		}
		else
		{
			tile7.GetComponent<BoxCollider>().enabled=false;
		}
		
		if((tile8position==new Vector2(-1.68f,1.68f))||(tile8position==new Vector2(-1.68f,-1.68f))||(tile8position==new Vector2(0f,0f)))
		{
			tile8.GetComponent<BoxCollider>().enabled=true;
		}
		else
		{
			tile8.GetComponent<BoxCollider>().enabled=false;
		}
		
		if((tile9position==new Vector2(-1.68f,1.68f))||(tile9position==new Vector2(-1.68f,-1.68f))||(tile9position==new Vector2(0f,0f)))
		{
			tile9.GetComponent<BoxCollider>().enabled=true;
		}
		else
		{
			tile9.GetComponent<BoxCollider>().enabled=false;
		}
	}
}
