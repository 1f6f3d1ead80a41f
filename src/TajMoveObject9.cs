/*
 * This script handles tile1 on the right cell of the lowest row, (1.68,-1.68). Each frame it
 * enables colliders on the two tiles that border that cell, then lets a left-button release on a
 * Puzzle-tagged tile swap places with tile1. The game-over flag read from TajMoveObject1 blocks
 * swaps, and each swap adds a move through TajMovesCount.
 */
using UnityEngine;

public class TajMoveObject9 : MonoBehaviour {

	private RaycastHit hit;
	private bool check;
	
	public GameObject tile1,tile2,tile3,tile4,tile5,tile6,tile7,tile8,tile9;
	public Vector2 temp2;
	private Vector2 tile1position,tile2position,tile3position,tile4position,tile5position,tile6position,tile7position,tile8position,tile9position;
	private bool gover;
	public AudioClip tilesound;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		gover=GameObject.FindWithTag("MainCamera").GetComponent<TajMoveObject1>().gameover;
		//To Check Position position of the tiles
		tile1position=tile1.transform.position;
		tile2position=tile2.transform.position;
		tile3position=tile3.transform.position;
		tile4position=tile4.transform.position;
		tile5position=tile5.transform.position;
		tile6position=tile6.transform.position;
		tile7position=tile7.transform.position;
		tile8position=tile8.transform.position;
		tile9position=tile9.transform.position;
		
		// The collider pass runs before the raycast so that this frame's click is tested against
		// colliders that match the tile positions cached above.
		if(tile1position == new Vector2(1.68f,-1.68f))
		{
			Tile9PositionCheck();
		}
		//To Handle Mouse Input and Ray pointer location
		check= Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition),out hit);
		if(check)
		{
			//For Moving the tile according to mouse click position
			if(Input.GetMouseButtonUp (0))
			{
				//For emptyspace tile9 position
				if(tile1position == new Vector2(1.68f,-1.68f))
				{
					if(hit.collider.gameObject.tag=="Puzzle")
					{
						if(!gover)
						{
							audio.PlayOneShot(tilesound);
							// The clicked tile's position is saved before it moves, because it is
							// overwritten on the next line. For example, clicking the tile at
							// (1.68,0) sends it to (1.68,-1.68) and sends tile1 to (1.68,0).
							temp2=hit.collider.gameObject.transform.position;
							hit.collider.gameObject.transform.position=tile1position;
							tile1position=temp2;
							tile1.transform.position=tile1position;
							GameObject.FindWithTag("MainCamera").GetComponent<TajMovesCount>().MoveCount();
						}
					}
				}
			}
		}
	}
	
	//To Check for collison for puzzle 9
	void Tile9PositionCheck()
	{
		// These are the two cells one 1.68 step from (1.68,-1.68): (1.68,0) directly above it and
		// (0,-1.68) to its left.
		if(tile2position == new Vector2(1.68f,0) || tile2position == new Vector2(0.00f,-1.68f))			
		{
			tile2.GetComponent<BoxCollider>().enabled=true;
		}
		else
		{
			tile2.GetComponent<BoxCollider>().enabled=false;
		}
		if(tile3position == new Vector2(1.68f,0) || tile3position == new Vector2(0.00f,-1.68f))		
		{
			tile3.GetComponent<BoxCollider>().enabled=true;
		}
		else
		{
			tile3.GetComponent<BoxCollider>().enabled=false;
		}
		if(tile4position == new Vector2(1.68f,0) || tile4position == new Vector2(0.00f,-1.68f))			
		{
			tile4.GetComponent<BoxCollider>().enabled=true;
		}
		else
		{
			tile4.GetComponent<BoxCollider>().enabled=false;
		}
		if(tile5position == new Vector2(1.68f,0) || tile5position == new Vector2(0.00f,-1.68f))			
		{
			tile5.GetComponent<BoxCollider>().enabled=true;
		}
		else
		{
			tile5.GetComponent<BoxCollider>().enabled=false;
		}
		if(tile6position == new Vector2(1.68f,0) || tile6position == new Vector2(0.00f,-1.68f))			
		{
			tile6.GetComponent<BoxCollider>().enabled=true;
		}
		else
		{
			tile6.GetComponent<BoxCollider>().enabled=false;
		}
		if(tile7position == new Vector2(1.68f,0) || tile7position == new Vector2(0.00f,-1.68f))		
		{
			tile7.GetComponent<BoxCollider>().enabled=true;
		}
		else
		{
			tile7.GetComponent<BoxCollider>().enabled=false;
		}
		if(tile8position == new Vector2(1.68f,0) || tile8position == new Vector2(0.00f,-1.68f))			
		{
			tile8.GetComponent<BoxCollider>().enabled=true;
		}
		else
		{
			tile8.GetComponent<BoxCollider>().enabled=false;
		}
		if(tile9position == new Vector2(1.68f,0) || tile9position == new Vector2(0.00f,-1.68f))	
		{
			tile9.GetComponent<BoxCollider>().enabled=true;
		}
		else
		{
			tile9.GetComponent<BoxCollider>().enabled=false;
		}
	}
}
