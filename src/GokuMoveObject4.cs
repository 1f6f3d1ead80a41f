/*
 * Handles the case where tile1 sits at (-1.68, 0), the middle of the left column. Update reads the
 * gameover flag from GokuMoveObject1 on the MainCamera-tagged object and the x and y of all nine
 * tiles. When tile1 is in this cell, Tile4PositionCheck leaves clickable only the tiles sharing an
 * edge with it. A left-button release whose ray hits a Puzzle-tagged collider swaps that tile with
 * tile1, plays tilesound and adds a move through GokuMovesCount, as long as the game is not over.
 */
using UnityEngine;

public class GokuMoveObject4 : MonoBehaviour {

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
	/// Holds the clicked tile's old position so it can be given to tile1 after the clicked tile
	/// takes tile1's cell.
	/// </summary>
	public Vector2 temp4 = new Vector2();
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
	/// Read fresh each frame, so moves stop as soon as GokuMoveObject1 reports game over.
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
		
		if( tile1position == new Vector2(-1.68f,0.0f))
		{
			// Skipped when tile1 is in another cell; GokuMoveObject3, 5 and 6 handle their own
			// cells the same way.
			Tile4PositionCheck();
		}
		
		//for movement of image
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit);
		// check guards hit: hit.collider is only meaningful when the cast returned true.
		if(check && Input.GetMouseButtonUp(0))
		{
			// GokuMoveObject3, 5 and 6 cast the same ray on the same click; each acts only when
			// tile1 is in its own cell, so this test keeps them apart.
			if(tile1position ==new Vector2(-1.68f,0.0f) && hit.collider.gameObject.tag == "Puzzle" && !gover)
			{
                audio.PlayOneShot(tilesound);
				//tile4 is selected and moved 
				temp4 = hit.collider.gameObject.transform.position;
				// Example: clicking the tile at (-1.68, 1.68) moves it to (-1.68, 0) and tile1 up
				// to (-1.68, 1.68); z of both becomes 0 because a Vector2 is assigned.
				hit.collider.gameObject.transform.position = tile1position;
				tile1position = temp4;
				tile1.transform.position = tile1position;

				//add move count
				GameObject.FindWithTag("MainCamera").GetComponent<GokuMovesCount>().MoveCount();
			}
			
		}
		
	}
	/// <summary>
	/// For this edge cell the neighbours are (-1.68, 1.68) above, (-1.68, -1.68) below and the
	/// centre (0, 0). Tiles 2 to 9 get their colliders enabled only in one of those three cells, so
	/// diagonal or distant tiles cannot be clicked.
	/// </summary>
	void Tile4PositionCheck()
	{
		//for tile2 satisfying position
		if(tile2position == new Vector2(-1.68f,1.68f)||tile2position == new Vector2(-1.68f,-1.68f)||tile2position==  new Vector2(0.0f,0.0f))
		{
			tile2.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile2.GetComponent<BoxCollider>().enabled = false;
		}
		//for tile3 satisfying poisition
		if(tile3position == new Vector2(-1.68f,1.68f)||tile3position == new Vector2(-1.68f,-1.68f)||tile3position ==  new Vector2(0.0f,0.0f))
		{
			tile3.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile3.GetComponent<BoxCollider>().enabled = false;
		}
		//for tile4 satisfying poisition
		if(tile4position == new Vector2(-1.68f,1.68f)||tile4position == new Vector2(-1.68f,-1.68f)||tile4position == new Vector2(0.0f,0.0f))
		{
			tile4.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile4.GetComponent<BoxCollider>().enabled = false;
		}
		//for tile5 satisfying poisition
		if(tile5position == new Vector2(-1.68f,1.68f)||tile5position == new Vector2(-1.68f,-1.68f)||tile5position ==  new Vector2(0.0f,0.0f))
		{
			tile5.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile5.GetComponent<BoxCollider>().enabled = false;
		}
		//for tile6 satisfying poisition
		if(tile6position == new Vector2(-1.68f,1.68f)||tile6position == new Vector2(-1.68f,-1.68f)||tile6position ==  new Vector2(0.0f,0.0f))
		{
			tile6.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile6.GetComponent<BoxCollider>().enabled = false;
		}
		//for tile7 satisfying poisition
		if(tile7position == new Vector2(-1.68f,1.68f)||tile7position == new Vector2(-1.68f,-1.68f)||tile7position ==  new Vector2(0.0f,0.0f))
		{
			tile7.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile7.GetComponent<BoxCollider>().enabled = false;
		}
		//for tile8 satisfying poisition
		if(tile8position == new Vector2(-1.68f,1.68f)||tile8position == new Vector2(-1.68f,-1.68f)||tile8position ==  new Vector2(0.0f,0.0f))
		{
			tile8.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile8.GetComponent<BoxCollider>().enabled = false;
		}
		//for tile9 satisfying poisition
		if(tile9position == new Vector2(-1.68f,1.68f)||tile9position == new Vector2(-1.68f,-1.68f)||tile9position ==  new Vector2(0.0f,0.0f))
		{
			tile9.GetComponent<BoxCollider>().enabled = true;
		}
		else
		{
			tile9.GetComponent<BoxCollider>().enabled = false;
		}
	}

}
