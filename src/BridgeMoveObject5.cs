/*
 * Runs the puzzle state where tile1 is at the centre cell (0, 0) of the 3x3 grid. Each Update it
 * reads the gameover flag from BridgeMoveObject1 on the MainCamera-tagged object, caches the x and
 * y of all nine tiles, and, with tile1 at the centre, enables the BoxCollider of only those of
 * tile2 to tile9 on one of the four edge-middle cells. A left-button release over a Puzzle-tagged
 * collider then exchanges that tile's position with tile1, plays tilesound through this object's
 * AudioSource, and calls MoveCount on BridgeMovesCount. From the centre, four tiles are clickable
 * at once, more than from any edge or corner cell.
 */
using UnityEngine;

public class BridgeMoveObject5 : MonoBehaviour {
	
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
	/// Holds the clicked tile's position while the two positions are exchanged.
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
	/// True once BridgeMoveObject1 on the main camera reports gameover. It stops swaps but not the
	/// collider updates.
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
		
		// Exact-match test against the centre cell, within Unity's small Vector2 tolerance.
		if(tile1position==new Vector2 (0f,0f))
		{
			Tile5PositionCheck();
		}
		
		// Physics.Raycast returns false when nothing is under the cursor. hit is only used after
		// check is true, because && stops evaluating at the first false operand.
		check= Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit);
		
		// Button release, not press, so a drag that ends over a tile still counts as a click on
		// it.
		if(check && Input.GetMouseButtonUp(0) && tile1position==new Vector2 (0f,0f) && hit.collider.gameObject.tag=="Puzzle" && !gover)
		{
			
			// Uses the AudioSource on this GameObject.
			audio.PlayOneShot(tilesound );
			temp4=hit.collider.gameObject.transform.position;
			// Example: tile1 at (0, 0) and a tile clicked at (0, -1.68). That tile moves to (0,
			// 0), tile1 moves to (0, -1.68), and both get z = 0 from the Vector2-to-Vector3
			// conversion.
			hit.collider.gameObject.transform.position=tile1position;
			tile1position=temp4;
			tile1.transform.position=tile1position;
			// The move counter is incremented once for each completed swap.
			GameObject.FindWithTag ("MainCamera").GetComponent<BridgeMovesCount>().MoveCount();
			
		}
	}
	
	/// <summary>
	/// Enables the collider of each of tile2 to tile9 found at (0, 1.68), (0, -1.68), (-1.68, 0) or
	/// (1.68, 0), and disables it otherwise. For example, a tile at (1.68, 1.68) is diagonal to the
	/// centre, so it is disabled. Nothing here touches tile1's own collider.
	/// </summary>
	void Tile5PositionCheck()
	{
		if((tile2position==new Vector2(0f,1.68f))||(tile2position==new Vector2(0f,-1.68f))||(tile2position==new Vector2(-1.68f,0f))||(tile2position==new Vector2(1.68f,0f)))
		{
			tile2.GetComponent<BoxCollider>().enabled=true;
		}
		else
		{
			tile2.GetComponent<BoxCollider>().enabled=false;
		}
		
		if((tile3position==new Vector2(0f,1.68f))||(tile3position==new Vector2(0f,-1.68f))||(tile3position==new Vector2(-1.68f,0f))||(tile3position==new Vector2(1.68f,0f)))
		{
			tile3.GetComponent<BoxCollider>().enabled=true;
		}
		else
		{
			tile3.GetComponent<BoxCollider>().enabled=false;
		}
		
		if((tile4position==new Vector2(0f,1.68f))||(tile4position==new Vector2(0f,-1.68f))||(tile4position==new Vector2(-1.68f,0f))||(tile4position==new Vector2(1.68f,0f)))
		{
			tile4.GetComponent<BoxCollider>().enabled=true;
		}
		else
		{
			tile4.GetComponent<BoxCollider>().enabled=false;
		}
		
		if((tile5position==new Vector2(0f,1.68f))||(tile5position==new Vector2(0f,-1.68f))||(tile5position==new Vector2(-1.68f,0f))||(tile5position==new Vector2(1.68f,0f)))
		{
			tile5.GetComponent<BoxCollider>().enabled=true;
		}
		else
		{
			tile5.GetComponent<BoxCollider>().enabled=false;
		}
		
		if((tile6position==new Vector2(0f,1.68f))||(tile6position==new Vector2(0f,-1.68f))||(tile6position==new Vector2(-1.68f,0f))||(tile6position==new Vector2(1.68f,0f)))
		{
			tile6.GetComponent<BoxCollider>().enabled=true;
		}
		else
		{
			tile6.GetComponent<BoxCollider>().enabled=false;
		}
		
		if((tile7position==new Vector2(0f,1.68f))||(tile7position==new Vector2(0f,-1.68f))||(tile7position==new Vector2(-1.68f,0f))||(tile7position==new Vector2(1.68f,0f)))
		{
			tile7.GetComponent<BoxCollider>().enabled=true;
		}
		else
		{
			tile7.GetComponent<BoxCollider>().enabled=false;
		}
		
		if((tile8position==new Vector2(0f,1.68f))||(tile8position==new Vector2(0f,-1.68f))||(tile8position==new Vector2(-1.68f,0f))||(tile8position==new Vector2(1.68f,0f)))
		{
			tile8.GetComponent<BoxCollider>().enabled=true;
		}
		else
		{
			tile8.GetComponent<BoxCollider>().enabled=false;
		}
		
		if((tile9position==new Vector2(0f,1.68f))||(tile9position==new Vector2(0f,-1.68f))||(tile9position==new Vector2(-1.68f,0f))||(tile9position==new Vector2(1.68f,0f)))
		{
			tile9.GetComponent<BoxCollider>().enabled=true;
		}
		else
		{
			tile9.GetComponent<BoxCollider>().enabled=false;
		}
	}
}
