using UnityEngine;

/// <summary>
/// Companion to CalrenorMoveObject1 that handles the empty slot (tile1) when it stands at the
/// top-middle cell (0,1.68). It takes the gameover flag from the CalrenorMoveObject1 on the
/// MainCamera object, so that component must exist there.
/// </summary>
public class CalrenorMoveObject2 : MonoBehaviour {
	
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
	public Vector2 temp2;
	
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
	
	void Start () 
	{		
	}
	
	void Update () 
	{	
		// Read each frame, so a pause or win in CalrenorMoveObject1 blocks taps here from the next
		// check onward.
		gover = GameObject.FindWithTag("MainCamera").GetComponent<CalrenorMoveObject1>().gameover;

		tile1position = tile1.transform.position;
		tile2position = tile2.transform.position;
		tile3position = tile3.transform.position;
		tile4position = tile4.transform.position;
		tile5position = tile5.transform.position;
		tile6position = tile6.transform.position;
		tile7position = tile7.transform.position;
		tile8position = tile8.transform.position;
		tile9position = tile9.transform.position;
		
		// Each script enables neighbours only for its own empty-slot cell. If no script covers
		// tile1's current cell, the colliders keep their last state.
		if(tile1position == new Vector2(0.0f,1.68f))
		{
			Tile2PositionCheck();
		}
		
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
		
		// Both scripts raycast on the same click. Only the one whose cell matches tile1 acts,
		// because tile1 is checked before the swap. If CalrenorMoveObject1 runs first and moves
		// tile1 here, this check fails. The move is never applied twice.
		if(check && Input.GetMouseButtonUp(0) && tile1position == new Vector2(0.0f,1.68f) && hit.collider.gameObject.tag == "Puzzle" && gover==false)
		{
			audio.PlayOneShot(tilesound);
			// Swap through a temporary value. Each move also bumps the shared move counter once.
			temp2 = hit.collider.gameObject.transform.position;
			hit.collider.gameObject.transform.position = tile1position;
			tile1position = temp2;
			tile1.transform.position = tile1position;
			GameObject.FindWithTag("MainCamera").GetComponent<CalrenorMovesCount>().MoveCount();
		}
	}
	
	/// <summary>
	/// Top-middle neighbours are top-left, top-right and centre, so three tiles are enabled.
	/// </summary>
	void Tile2PositionCheck(){
		
		if(tile2position == new Vector2(-1.68f,1.68f) || tile2position == new Vector2(1.68f,1.68f) || tile2position == new Vector2(0,0))
		{
			tile2.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile3position == new Vector2(-1.68f,1.68f) || tile3position == new Vector2(1.68f,1.68f) || tile3position == new Vector2(0,0))
		{
			tile3.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile4position == new Vector2(-1.68f,1.68f) || tile4position == new Vector2(1.68f,1.68f) || tile4position == new Vector2(0,0))
		{
			tile4.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile5position == new Vector2(-1.68f,1.68f) || tile5position == new Vector2(1.68f,1.68f) || tile5position == new Vector2(0,0))
		{
			tile5.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile6position == new Vector2(-1.68f,1.68f) || tile6position == new Vector2(1.68f,1.68f) || tile6position == new Vector2(0,0))
		{
			tile6.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile7position == new Vector2(-1.68f,1.68f) || tile7position == new Vector2(1.68f,1.68f) || tile7position == new Vector2(0,0))
		{
			tile7.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile8position == new Vector2(-1.68f,1.68f) || tile8position == new Vector2(1.68f,1.68f) || tile8position == new Vector2(0,0))
		{
			tile8.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		
		if(tile9position == new Vector2(-1.68f,1.68f) || tile9position == new Vector2(1.68f,1.68f) || tile9position == new Vector2(0,0))
		{
			tile9.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
	}
}
